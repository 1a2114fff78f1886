/*
 * Lets the user enter an activation code and choose an XML sales file, then sends both to
 * SatDriverWrapper.testeFimAFim and shows what it returns. The file is read into dadosVenda when
 * the open dialog confirms, and isValid records whether that read succeeded. Enviar is enabled
 * only while the code is valid and isValid is set. The screen is disabled for the duration of the
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Utils;
using System.IO;

namespace ActivationSoftware.Telas
{
    public class TabPageTesteFimAFim : TabPage
    {
        /// <summary>
        /// Full text of the chosen sales file, as read in ofd_FileOk; Limpar does not reset it.
        /// </summary>
        private String dadosVenda;
        /// <summary>
        /// Set once a sales file has been chosen and read, cleared by Limpar. Together with the
        /// activation code's validity, it decides whether Enviar is enabled.
        /// </summary>
        private bool isValid = false;

        private ValidatorComponent vldCodAtivacao;
        private Label lblDadosVenda;
        private Button btDadosVenda;
        private TextBox tbDadosVenda;
        private System.Windows.Forms.Button btEnviar;
        private System.Windows.Forms.Button btLimpar;
        private System.ComponentModel.IContainer components = null;

        public TabPageTesteFimAFim()
        {
            InitializeComponent();
        }

        public TabPageTesteFimAFim(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Validator callback; applies the same enable rule that ofd_FileOk uses.
        /// </summary>
        private void OnTextChanged()
        {
            this.btEnviar.Enabled = this.vldCodAtivacao.IsValid && isValid;
        }

        private void btLimpar_Click(object sender, EventArgs e)
        {
            this.isValid = false;
            this.vldCodAtivacao.clear();
            this.tbDadosVenda.Text = "";
        }

        private void btDadosVenda_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML file | *.xml";
            ofd.Title = "Carregue um arquivo de vendas!";
            // The file is read inside the FileOk handler while the dialog is still open. The
            // ShowDialog result is not checked, so cancelling changes nothing.
            ofd.FileOk += new System.ComponentModel.CancelEventHandler(ofd_FileOk);
            ofd.ShowDialog();
            ofd.Dispose();

        }

        void ofd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpenFileDialog dlg = (OpenFileDialog)sender;
            // The path is shown even when the read below fails.
            tbDadosVenda.Text = dlg.FileName;
            try
            {
                // Any read failure, such as a missing or locked file, is caught here, which clears
                // isValid and shows the exception message.
                dadosVenda = System.IO.File.ReadAllText(dlg.FileName);
                this.isValid = true;
            }
            catch (Exception ex)
            {
                this.isValid = false;
                MessageBox.Show(ex.Message);
            }
            // Needed here because picking a file does not change the code text, so the validator
            // callback would not re-evaluate Enviar.
            btEnviar.Enabled = vldCodAtivacao.IsValid && isValid;
        }

        private void btEnviar_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen(false);
            string codAtivacao = vldCodAtivacao.MaskedTextBox.Text;

            //função teste fim a fim 
            List<PelrizoPair> resultTest = SatDriverWrapper.testeFimAFim(codAtivacao, dadosVenda);
            // A non-empty result list is shown in full in ReturnScreen.
            if (resultTest.Count > 0)
            {
                ReturnScreen retorno = new ReturnScreen(resultTest);
                retorno.ShowDialog();

            }
            else
            {

                string resultadoComando = resultTest[0].Value;
                StringUtils.convertToUtf8(resultadoComando);
                MessageBox.Show(resultadoComando);

            }

            FormPrincipal.enableScreen(true);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-created components only on explicit disposal and leaves base
            // cleanup to TabPage.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vldCodAtivacao = new ActivationSoftware.Components.ValidatorComponent();
            this.lblDadosVenda = new System.Windows.Forms.Label();
            this.btDadosVenda = new System.Windows.Forms.Button();
            this.tbDadosVenda = new System.Windows.Forms.TextBox();
            this.btEnviar = new System.Windows.Forms.Button();
            this.btLimpar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // vldCodAtivacao
            // 
            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.addValidation(new ValidatorComponent.Validator(Validation.validateCodAtivacao));
            this.vldCodAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(this.OnTextChanged);
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            // 
            // lblDadosVenda
            // 
            this.lblDadosVenda.AutoSize = true;
            this.lblDadosVenda.Location = new System.Drawing.Point(21, 76);
            this.lblDadosVenda.Name = "lblDadosVenda";
            this.lblDadosVenda.Size = new System.Drawing.Size(87, 13);
            this.lblDadosVenda.TabIndex = 2;
            this.lblDadosVenda.Text = "Dados de Venda";
            // 
            // btDadosVenda
            // 
            this.btDadosVenda.Location = new System.Drawing.Point(336, 93);
            this.btDadosVenda.Name = "btDadosVenda";
            this.btDadosVenda.Size = new System.Drawing.Size(50, 23);
            this.btDadosVenda.TabIndex = 3;
            this.btDadosVenda.Text = "Buscar";
            this.btDadosVenda.UseVisualStyleBackColor = true;
            this.btDadosVenda.Click += new System.EventHandler(this.btDadosVenda_Click);
            // 
            // tbDadosVenda
            // 
            this.tbDadosVenda.Location = new System.Drawing.Point(21, 93);
            this.tbDadosVenda.Name = "tbDadosVenda";
            this.tbDadosVenda.Size = new System.Drawing.Size(304, 20);
            this.tbDadosVenda.TabIndex = 4;
            // 
            // btEnviar
            // 
            this.btEnviar.Location = new System.Drawing.Point(593, 222);
            this.btEnviar.Name = "btEnviar";
            this.btEnviar.Size = new System.Drawing.Size(75, 23);
            this.btEnviar.TabIndex = 5;
            this.btEnviar.Text = "Enviar";
            this.btEnviar.UseVisualStyleBackColor = true;
            this.btEnviar.Enabled = false;
            this.btEnviar.Click += new System.EventHandler(this.btEnviar_Click);
            // 
            // btLimpar
            // 
            this.btLimpar.Location = new System.Drawing.Point(512, 222);
            this.btLimpar.Name = "btLimpar";
            this.btLimpar.Size = new System.Drawing.Size(75, 23);
            this.btLimpar.TabIndex = 6;
            this.btLimpar.Text = "Limpar";
            this.btLimpar.UseVisualStyleBackColor = true;
            this.btLimpar.Click += new System.EventHandler(this.btLimpar_Click);
            // 
            // TabPageTesteFimAFim
            // 
            this.ClientSize = new System.Drawing.Size(658, 213);
            this.Controls.Add(this.btLimpar);
            this.Controls.Add(this.btEnviar);
            this.Controls.Add(this.tbDadosVenda);
            this.Controls.Add(this.btDadosVenda);
            this.Controls.Add(this.lblDadosVenda);
            this.Controls.Add(this.vldCodAtivacao);
            this.Location = new System.Drawing.Point(4, 22);
            this.Name = "TabPageTesteFimAFim";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Teste Fim a Fim";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
