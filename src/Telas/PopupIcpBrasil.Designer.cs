using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using ActivationSoftware.Utils;

namespace ActivationSoftware.Telas
{
    public class PopupIcpBrasil : Form
    {
        #region Attributes
        private string csr;
        private string crt;
        private string codAtivacao;
        private bool showName;

        #endregion

        /// <summary> 
        /// Cria uma tela popup para a ativação pela Autoridade Certificadora.
        /// </summary>
        public PopupIcpBrasil(string codAtivacao, string csr, bool showName = false)
        {
            InitializeComponent();
            this.codAtivacao = codAtivacao;
            this.csr = csr;
            this.showName = showName;
            enabledSendCRT(showName);
        }

        #region Methods

        /// <summary>
        /// Desabilita ou habilita os campos do certificado
        /// </summary>
        /// <param name="enabled">true habilita, false desabilita.</param>
        private void enabledSendCRT(bool enabled)
        {

            this.btCrt.Enabled = enabled;

            this.tbCsr.Text = "Config\\Certificate Signing Request.csr";
        }

        #endregion

        #region Events

        /// <summary>
        /// Trata o evento de click no botão de cancelar 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Trata o evento de click no botão de Concluir
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void btConcluir_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen(false);
            List<PelrizoPair> lstRetorno = SatDriverWrapper.comunicarCertificadoICPBrasil(codAtivacao, crt);
            FormPrincipal.enableScreen(true);
            if (lstRetorno.Count == 5)
            {
                ReturnScreen screen = new ReturnScreen(lstRetorno);
                screen.ShowDialog();
            }
            else
            {
                MessageBox.Show(lstRetorno[0].Value);
            }
            this.Close();
        }

        private void btCsr_Click(object sender, EventArgs e)
        {

            this.sfdCsr.Filter = "CSR files|*.csr";

            this.sfdCsr.Title = "Salve um arquivo CSR";

            this.sfdCsr.ShowDialog();

        }

        private void sfdCsr_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {

            SaveFileDialog sfd = (SaveFileDialog)sender;

            this.tbCsr.Text = sfd.FileName;

            try
            {

                File.WriteAllText(sfd.FileName, csr);

                MessageBox.Show(csr);

            }
            catch (Exception)
            {
                // Nada a fazer :P
            }

            this.enabledSendCRT(true);

        }

        private void btCrt_Click(object sender, EventArgs e)
        {

            ofdCrt.Filter = "CRT files|*.crt|CER files|*.cer";

            ofdCrt.Title = "Carregue um arquivo de certificado";

            ofdCrt.ShowDialog();

        }

        private void ofdCrt_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpenFileDialog ofd = (OpenFileDialog)sender;

            this.tbCrt.Text = ofd.FileName;

            this.btConcluir.Enabled = true;

            try
            {
                this.crt = File.ReadAllText(ofd.FileName);
            }
            catch (Exception)
            {

                // nada a fazer.
            }

        }

        #endregion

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

        #region Components
        private System.Windows.Forms.Label lblCSR;
        private System.Windows.Forms.OpenFileDialog ofdCrt;
        private System.Windows.Forms.SaveFileDialog sfdCsr;
        private System.Windows.Forms.TextBox tbCsr;
        private System.Windows.Forms.Button btCsr;
        private System.Windows.Forms.Label lblCrt;
        private System.Windows.Forms.TextBox tbCrt;
        private System.Windows.Forms.Button btCrt;
        private System.Windows.Forms.Button btConcluir;
        private System.Windows.Forms.Button btCancel;
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupIcpBrasil));
            this.lblCSR = new System.Windows.Forms.Label();
            this.ofdCrt = new System.Windows.Forms.OpenFileDialog();
            this.sfdCsr = new System.Windows.Forms.SaveFileDialog();
            this.tbCsr = new System.Windows.Forms.TextBox();
            this.btCsr = new System.Windows.Forms.Button();
            this.lblCrt = new System.Windows.Forms.Label();
            this.tbCrt = new System.Windows.Forms.TextBox();
            this.btCrt = new System.Windows.Forms.Button();
            this.btConcluir = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblCSR
            // 
            this.lblCSR.AutoSize = true;
            this.lblCSR.Location = new System.Drawing.Point(22, 22);
            this.lblCSR.Name = "lblCSR";
            this.lblCSR.Size = new System.Drawing.Size(29, 13);
            this.lblCSR.TabIndex = 0;
            this.lblCSR.Text = "CSR";
            // 
            // ofdCrt
            // 
            this.ofdCrt.FileName = "Certificate";
            this.ofdCrt.FileOk += new System.ComponentModel.CancelEventHandler(this.ofdCrt_FileOk);
            // 
            // sfdCsr
            // 
            this.sfdCsr.FileName = "Certificate Signing Request";
            this.sfdCsr.FileOk += new System.ComponentModel.CancelEventHandler(this.sfdCsr_FileOk);
            // 
            // tbCsr
            // 
            this.tbCsr.Location = new System.Drawing.Point(25, 39);
            this.tbCsr.Name = "tbCsr";
            this.tbCsr.ReadOnly = true;
            this.tbCsr.Size = new System.Drawing.Size(332, 20);
            this.tbCsr.TabIndex = 1;
            // 
            // btCsr
            // 
            this.btCsr.Location = new System.Drawing.Point(363, 36);
            this.btCsr.Name = "btCsr";
            this.btCsr.Size = new System.Drawing.Size(109, 23);
            this.btCsr.TabIndex = 2;
            this.btCsr.Text = "Salvar CSR";
            this.btCsr.UseVisualStyleBackColor = true;
            this.btCsr.Click += new System.EventHandler(this.btCsr_Click);
            // 
            // lblCrt
            // 
            this.lblCrt.AutoSize = true;
            this.lblCrt.Location = new System.Drawing.Point(25, 74);
            this.lblCrt.Name = "lblCrt";
            this.lblCrt.Size = new System.Drawing.Size(57, 13);
            this.lblCrt.TabIndex = 3;
            this.lblCrt.Text = "Certificado";
            // 
            // tbCrt
            // 
            this.tbCrt.Location = new System.Drawing.Point(25, 91);
            this.tbCrt.Name = "tbCrt";
            this.tbCrt.ReadOnly = true;
            this.tbCrt.Size = new System.Drawing.Size(332, 20);
            this.tbCrt.TabIndex = 4;
            // 
            // btCrt
            // 
            this.btCrt.Enabled = false;
            this.btCrt.Location = new System.Drawing.Point(363, 91);
            this.btCrt.Name = "btCrt";
            this.btCrt.Size = new System.Drawing.Size(109, 23);
            this.btCrt.TabIndex = 5;
            this.btCrt.Text = "Carregar Certificado";
            this.btCrt.UseVisualStyleBackColor = true;
            this.btCrt.Click += new System.EventHandler(this.btCrt_Click);
            // 
            // btConcluir
            // 
            this.btConcluir.Enabled = false;
            this.btConcluir.Location = new System.Drawing.Point(397, 151);
            this.btConcluir.Name = "btConcluir";
            this.btConcluir.Size = new System.Drawing.Size(75, 23);
            this.btConcluir.TabIndex = 6;
            this.btConcluir.Text = "Concluir";
            this.btConcluir.UseVisualStyleBackColor = true;
            this.btConcluir.Click += new System.EventHandler(this.btConcluir_Click);
            // 
            // btCancel
            // 
            this.btCancel.Location = new System.Drawing.Point(316, 151);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 7;
            this.btCancel.Text = "Cancelar";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // PopupIcpBrasil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 197);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btConcluir);
            this.Controls.Add(this.btCrt);
            this.Controls.Add(this.tbCrt);
            this.Controls.Add(this.lblCrt);
            this.Controls.Add(this.btCsr);
            this.Controls.Add(this.tbCsr);
            this.Controls.Add(this.lblCSR);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PopupIcpBrasil";
            this.Text = "Ativação pela Autoridade Certificadora";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
