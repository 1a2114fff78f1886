/*
 * Shows a fixed-size dialog with the program's name and version in two labels and an OK button
 * that closes it. InitializeComponent has to run in the constructor, because the labels, their
 * texts and the button's Click wiring exist only after it. Because btOk is also the AcceptButton,
 * pressing Enter closes the dialog the same way a click does.
 */
using System;
using System.Windows.Forms;

namespace ActivationSoftware.Telas
{
    /// <summary>
    /// Janela Sobre: o nome e a versão do programa, como o título da janela principal os dá.
    /// </summary>
    public class About : Form
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public About()
        {
            InitializeComponent();
        }

        #region Events
        /// <summary>
        /// Close ends the dialog whether it was opened modally or not.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates a Container here, so components stays null and
            // only base.Dispose releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Components
        private System.Windows.Forms.Label lblNome;
        private System.Windows.Forms.Label lblVersao;
        /// <summary>
        /// StartTests looks for lblVersao's exact text among the dialog's controls, so changing
        /// that text means changing the test too.
        /// </summary>
        private System.Windows.Forms.Button btOk;
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNome = new System.Windows.Forms.Label();
            this.lblVersao = new System.Windows.Forms.Label();
            this.btOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblNome
            // 
            this.lblNome.AutoSize = true;
            this.lblNome.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNome.Location = new System.Drawing.Point(22, 22);
            this.lblNome.Name = "lblNome";
            this.lblNome.TabIndex = 0;
            this.lblNome.Text = "SAT - Software de Ativação";
            // 
            // lblVersao
            // 
            this.lblVersao.AutoSize = true;
            this.lblVersao.Location = new System.Drawing.Point(22, 50);
            this.lblVersao.Name = "lblVersao";
            this.lblVersao.TabIndex = 1;
            this.lblVersao.Text = "Versão 01.00.02";
            // 
            // btOk
            // 
            this.btOk.Location = new System.Drawing.Point(207, 85);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(75, 23);
            this.btOk.TabIndex = 2;
            this.btOk.Text = "OK";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // About
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(305, 125);
            this.Controls.Add(this.lblNome);
            this.Controls.Add(this.lblVersao);
            this.Controls.Add(this.btOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sobre";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
