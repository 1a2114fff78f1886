namespace ActivationSoftware.Telas
{
    using System.Windows.Forms;
    using ActivationSoftware.Components;
    using ActivationSoftware.Utils;
    using System.Collections.Generic;
    using System;

    public class TabPageConsultarStatus : System.Windows.Forms.TabPage
    {
        private System.Windows.Forms.Button btConsultar;
        private System.Windows.Forms.Button btClear;

        private ValidatorComponent vldCodAtivacao;
        
        /// <summary> 
        /// Obrigatório para abrir a Aréa de Trabalho. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TabPageConsultarStatus()
        {
            InitializeComponent();
        }
     
        public TabPageConsultarStatus(System.ComponentModel.IContainer container)
        {
            container.Add( this );
            InitializeComponent();
        }

        private void OnTextChanged()
        {
            btConsultar.Enabled = vldCodAtivacao.IsValid;
        }

        private void btConsultar_Click( object sender, EventArgs e )
        {
            FormPrincipal.enableScreen( false );

            string codAtivacao = vldCodAtivacao.MaskedTextBox.Text;
            List<PelrizoPair> returnSat = SatDriverWrapper.consultarStatusOperacional( codAtivacao );
            if ( returnSat == null )
            {
                FormPrincipal.enableScreen( true );
                return;
            }


            if ( returnSat.Count >= 5 )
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
        protected override void Dispose( bool disposing )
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
            this.btConsultar = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();

            this.SuspendLayout();

            // vldCodAtivacao
            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.vldCodAtivacao.addValidation( Validation.validateCodAtivacao );
            this.vldCodAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback( OnTextChanged );
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.Controls.Add(this.vldCodAtivacao);
            

            // btConsultar

            this.btConsultar.Location = new System.Drawing.Point(593, 222);
            this.btConsultar.Name = "btConsultar";
            this.btConsultar.Size = new System.Drawing.Size(75, 23);
            this.btConsultar.TabIndex = 2;
            this.btConsultar.Text = "Consultar";
            this.btConsultar.UseVisualStyleBackColor = true;
            this.btConsultar.Click += new EventHandler(btConsultar_Click);

            this.btConsultar.Enabled = false;
            this.Controls.Add(this.btConsultar);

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
