using System;
using System.Collections.Generic;
using ActivationSoftware.Utils;
using System.Windows.Forms;

namespace ActivationSoftware.Telas
{
    public class TabPageConsultarSAT : TabPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TabPageConsultarSAT()
        {
            InitializeComponent();
        }

        public TabPageConsultarSAT(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btConsultar = new System.Windows.Forms.Button();
            this.SuspendLayout();

            this.btConsultar.Location = new System.Drawing.Point(593, 222);
            this.btConsultar.Name = "btConsultar";
            this.btConsultar.Size = new System.Drawing.Size(75, 23);
            this.btConsultar.TabIndex = 2;
            this.btConsultar.Text = "Consultar";
            this.btConsultar.UseVisualStyleBackColor = true;
            this.btConsultar.Click += new System.EventHandler(this.btConsultar_Click);

            /* Enable button. */
            this.btConsultar.Enabled = true;

            /* Adiciona controles a tela. */
            this.Controls.Add(this.btConsultar);

            this.Size = new System.Drawing.Size(677, 251);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Methods
        private void btConsultar_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen(false);
            List<PelrizoPair> lstRetorno = SatDriverWrapper.consultarSAT();
            if (lstRetorno.Count >= 5)
            {
                ReturnScreen screen = new ReturnScreen(lstRetorno);
                screen.ShowDialog();
                screen.Dispose();
            }
            else
            {
                string result = lstRetorno[0].Value;
                StringUtils.convertToUtf8(result);
                MessageBox.Show(result);
            }
            FormPrincipal.enableScreen(true);
        }
        #endregion

        private System.Windows.Forms.Button btConsultar;

    }
}
