using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Utils;

namespace ActivationSoftware.Telas
{
    public class TabPageExtrairLogs : System.Windows.Forms.TabPage
    {
        private System.Windows.Forms.Button btExtrair;
        private System.Windows.Forms.Button btClear;
        
        private ValidatorComponent vldCodAtivacao;

        /// <summary> 
        /// Obrigatório para abrir a Aréa de Trabalho. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public TabPageExtrairLogs()
        {
            InitializeComponent();
        }
        
        public TabPageExtrairLogs(System.ComponentModel.IContainer container)
        {
            container.Add( this );
            InitializeComponent();
        }

        private void OnTextChanged()
        {
            btExtrair.Enabled = vldCodAtivacao.IsValid;
        }

        public void btExtrair_Click( object sender, EventArgs e )
        {
            FormPrincipal.enableScreen( false );
            
            string codAtivacao = vldCodAtivacao.MaskedTextBox.Text;
            List<PelrizoPair> returnSat = SatDriverWrapper.extrairLogs( codAtivacao );
            if ( returnSat == null )
            {
                FormPrincipal.enableScreen( true );
                return;
            }

            if ( returnSat.Count == 6 )
            {
                string b64 = returnSat[5].Value;
                byte[] data = Convert.FromBase64String( b64 );
                string decodedString = System.Text.Encoding.UTF8.GetString( data );
                returnSat[5].Value = decodedString;

                ReturnScreen retorno = new ReturnScreen( returnSat );
                retorno.ShowDialog();
            }
            else if ( returnSat.Count == 5 )
            {
                ReturnScreen retorno = new ReturnScreen( returnSat );
                retorno.ShowDialog();
            }
            else
            {
                string erro = returnSat[0].Value;
                StringUtils.convertToUtf8( erro );

                MessageBox.Show(erro);
            }

            FormPrincipal.enableScreen( true );
        }

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.vldCodAtivacao = new ActivationSoftware.Components.ValidatorComponent();
            this.btExtrair = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();

            this.SuspendLayout();

            // vldCodAtivacao
            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.addValidation( Validation.validateCodAtivacao );
            this.vldCodAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback( OnTextChanged );
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            
            // btExtrair

            this.btExtrair.Location = new System.Drawing.Point(593, 222);
            this.btExtrair.Name = "btExtrair";
            this.btExtrair.Size = new System.Drawing.Size(75, 23);
            this.btExtrair.TabIndex = 2;
            this.btExtrair.Text = "Extrair";
            this.btExtrair.UseVisualStyleBackColor = true;
            this.btExtrair.Click += new EventHandler( btExtrair_Click );
            this.btExtrair.Enabled = false;
            this.Controls.Add(this.btExtrair);
            this.Controls.Add(this.vldCodAtivacao);
            
            this.btClear.Location = new System.Drawing.Point(512, 222);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 11;
            this.btClear.Text = "Limpar";
            this.btClear.Click += new System.EventHandler(vldCodAtivacao.clearEventHandler);
            this.btClear.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btClear);

            this.Size = new System.Drawing.Size(677, 251);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
