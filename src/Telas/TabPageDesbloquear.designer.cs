using System;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Utils;
using System.Collections.Generic;

namespace ActivationSoftware.Telas
{
    public class TabPageDesbloquear : System.Windows.Forms.TabPage
    {
        private ValidatorComponent vldCodAtivacao;
        private Button btDesbloquear;
        private Button btClear;
        
        /// <summary> 
        /// Obrigatório para abrir a Aréa de Trabalho. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TabPageDesbloquear()
        {
            InitializeComponent();
        }
        
        public TabPageDesbloquear(System.ComponentModel.IContainer container)
        {
            container.Add( this );
            InitializeComponent();
        }

        private void btClear_Click(object sender, System.EventArgs e)
        {
            vldCodAtivacao.clear();
        }

        public void btDesbloquear_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen(false);
            
            string codAtivacao = vldCodAtivacao.MaskedTextBox.Text;
            List<PelrizoPair> returnSat = SatDriverWrapper.desbloquear( codAtivacao );
            if( returnSat == null )
            {
                FormPrincipal.enableScreen( true );
                return;
            }

            if ( returnSat.Count == 5 )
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

        public void vldTextChanged()
        {
            this.btDesbloquear.Enabled = this.vldCodAtivacao.IsValid;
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
            this.btDesbloquear = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();

            this.SuspendLayout();

            // vldCodAtivacao
            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.addValidation( Validation.validateCodAtivacao );
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.vldCodAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback( vldTextChanged );
            this.vldCodAtivacao.clear();

            // btDesbloquear

            this.btDesbloquear.Location = new System.Drawing.Point(593, 222);
            this.btDesbloquear.Name = "btDesbloquear";
            this.btDesbloquear.Size = new System.Drawing.Size(75, 23);
            this.btDesbloquear.TabIndex = 2;
            this.btDesbloquear.Text = "Desbloquear";
            this.btDesbloquear.Click += new EventHandler( btDesbloquear_Click );
            this.btDesbloquear.Enabled = false;
            this.btDesbloquear.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btDesbloquear);

            this.btClear.Location = new System.Drawing.Point(512, 222);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 11;
            this.btClear.Text = "Limpar";
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            this.btClear.UseVisualStyleBackColor = true;
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.vldCodAtivacao);

            this.Size = new System.Drawing.Size(677, 251);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
