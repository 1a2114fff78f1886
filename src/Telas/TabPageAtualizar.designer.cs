using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Utils;

namespace ActivationSoftware.Telas
{
    public class TabPageAtualizar : System.Windows.Forms.TabPage
    {
        private ValidatorComponent vldCodAtivacao;
        private Button btClear;
        private Button btAtualizar;

        /// <summary> 
        /// Obrigatório para abrir a Aréa de Trabalho. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public TabPageAtualizar()
        {
            InitializeComponent();
        }
        
        public TabPageAtualizar(System.ComponentModel.IContainer container)
        {
            container.Add( this );
            InitializeComponent();
        }

        private void vldTextChanged()
        {
            btAtualizar.Enabled = vldCodAtivacao.IsValid;
        }

        private void btClear_Click(object sender, System.EventArgs e)
        {
            vldCodAtivacao.clear();
        }

        private void btAtualizar_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen( false );

            string codAtivacao = vldCodAtivacao.MaskedTextBox.Text;
            List<PelrizoPair> returnSat = SatDriverWrapper.atualizar( codAtivacao );
            if ( returnSat == null )
            {
                FormPrincipal.enableScreen( true );
                return;
            }

            if ( returnSat.Count == 5 )
            {
                ReturnScreen retorno = new ReturnScreen( returnSat );
                retorno.ShowDialog();
                retorno.Dispose();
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
            this.btClear = new System.Windows.Forms.Button();
            this.btAtualizar = new System.Windows.Forms.Button();

            this.SuspendLayout();

            // vldCodAtivacao
            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.addValidation( Validation.validateCodAtivacao );
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.vldCodAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback( vldTextChanged );
            this.vldCodAtivacao.clear();
            
            // btClear

            this.btClear.Location = new System.Drawing.Point(512, 222);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 11;
            this.btClear.Text = "Limpar";
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            this.btClear.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btClear);

            // btAtualizar
            this.btAtualizar.Location = new System.Drawing.Point(593, 222);
            this.btAtualizar.Name = "btAtualizar";
            this.btAtualizar.Size = new System.Drawing.Size(75, 23);
            this.btAtualizar.TabIndex = 2;
            this.btAtualizar.Text = "Atualizar";
            this.btAtualizar.UseVisualStyleBackColor = true;
            this.btAtualizar.Enabled = false;
            this.btAtualizar.Click += new EventHandler( btAtualizar_Click );
            this.Controls.Add(this.btAtualizar);
            this.Controls.Add(this.vldCodAtivacao);

            this.Size = new System.Drawing.Size(674, 251);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

    }
}
