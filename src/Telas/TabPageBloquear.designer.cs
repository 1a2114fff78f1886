using System;
using System.Windows.Forms;
using ActivationSoftware.Components;
using System.Collections.Generic;
using ActivationSoftware.Utils;

namespace ActivationSoftware.Telas
{
    public class TabPageBloquear : System.Windows.Forms.TabPage
    {
        private Button btBloquear;
        private Button btClear;
        private ValidatorComponent vldCodAtivacao;
        
        /// <summary> 
        /// Obrigatório para abrir a Aréa de Trabalho. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TabPageBloquear()
        {
            InitializeComponent();
        }
        
        public TabPageBloquear(System.ComponentModel.IContainer container)
        {
            container.Add( this );
            InitializeComponent();
        }

        private void vldTextChanged()
        {
            this.btBloquear.Enabled = this.vldCodAtivacao.IsValid;
        }

        private void btClear_Click(object sender, System.EventArgs e)
        {
            vldCodAtivacao.clear();
        }

        private void btBloquear_Click( object sender, EventArgs e )
        {
            FormPrincipal.enableScreen(false);

            string codAtivacao = vldCodAtivacao.MaskedTextBox.Text;
            List<PelrizoPair> returnSat = SatDriverWrapper.bloquear( codAtivacao );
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
            this.btBloquear = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();

            this.SuspendLayout();

            // vldCodAtivacao
            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.addValidation( Validation.validateCodAtivacao );
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.vldCodAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback( vldTextChanged );
            this.vldCodAtivacao.clear();

            // btBloquear

            this.btBloquear.Location = new System.Drawing.Point(593, 222);
            this.btBloquear.Name = "btBloquear";
            this.btBloquear.Size = new System.Drawing.Size(75, 23);
            this.btBloquear.TabIndex = 2;
            this.btBloquear.Text = "Bloquear";
            this.btBloquear.Enabled = false;
            this.btBloquear.UseVisualStyleBackColor = true;
            this.btBloquear.Click += new EventHandler( btBloquear_Click );
            this.Controls.Add(this.btBloquear);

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
