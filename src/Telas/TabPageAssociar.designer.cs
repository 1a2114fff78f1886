using System;
using System.ComponentModel;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Utils;
using System.Collections.Generic;

namespace ActivationSoftware.Telas
{
    public class TabPageAssociar : System.Windows.Forms.TabPage
    {
        private System.Windows.Forms.Label lblAssinatura;
        private System.Windows.Forms.Button btAssociar;
        private System.Windows.Forms.Button btPesquisar;
        private System.Windows.Forms.TextBox txAssinatura;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.OpenFileDialog ofdAssinatura;
        
        private ValidatorComponent vldCnpj;
        private ValidatorComponent vldCnpjSoftHouse;
        private ValidatorComponent vldCodigoAtivacao;

        /// <summary> 
        /// Obrigatório para abrir a Aréa de Trabalho. 
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public TabPageAssociar()
        {
            InitializeComponent();
        }
        
        public TabPageAssociar(System.ComponentModel.IContainer container)
        {
            container.Add( this );
            InitializeComponent();
        }

        private void vldTextChanged()
        {
            verifyBtAssociationEnabled();
        }

        private void vldCnpjContribuinteTextChanged()
        {
            string cnpj = vldCnpjSoftHouse.MaskedTextBox.Text;
            cnpj = cnpj.Replace( ",", "" );
            cnpj = cnpj.Replace( "/", "" );
            cnpj = cnpj.Replace( "-", "" );
            cnpj = cnpj.Trim();

            if ( cnpj.Length == 0 )
                vldCnpjSoftHouse.clear();
            else
                vldCnpjSoftHouse.recheck();

            verifyBtAssociationEnabled();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            vldCnpj.clear();
            vldCnpjSoftHouse.clear();
            verifyBtAssociationEnabled();
        }

        private void btAssociar_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen( false );

            string cnpjSoftHouse = vldCnpjSoftHouse.MaskedTextBox.Text;
            cnpjSoftHouse = cnpjSoftHouse.Replace( ",", "" );
            cnpjSoftHouse = cnpjSoftHouse.Replace( "/", "" );
            cnpjSoftHouse = cnpjSoftHouse.Replace( "-", "" );
            cnpjSoftHouse = cnpjSoftHouse.Trim();

            string cnpj = vldCnpj.MaskedTextBox.Text;
            cnpj = cnpj.Replace( ",", "" );
            cnpj = cnpj.Replace( "/", "" );
            cnpj = cnpj.Replace( "-", "" );
            cnpj = cnpj.Trim();

            string assinatura = txAssinatura.Text;

            List<PelrizoPair> returnSat = SatDriverWrapper.associarAssinatura( vldCodigoAtivacao.MaskedTextBox.Text, cnpjSoftHouse + cnpj, assinatura );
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

        private bool compareCnpjs(string cnpjSoftHouse)
        {
            vldCnpjSoftHouse.ToolTipText = "CNPJ Software House Inválido";

            if (this.vldCnpj.MaskedTextBox.Text == cnpjSoftHouse)
            {
                vldCnpjSoftHouse.ToolTipText = "CNPJ Software House Idêntico ao CNPJ Contribuinte";
                return false;
            }

            return true;
        }

        private void btPesquisar_Click( object sender, EventArgs e )
        {
            ofdAssinatura.Title = "Carregue o arquivo desejado";
            ofdAssinatura.ShowDialog();
        }

        private void txAssinaturaChanged( object sender, EventArgs e )
        {
            verifyBtAssociationEnabled();
        }

        private void ofdAssinatura_FileOk( object sender, System.ComponentModel.CancelEventArgs e )
        {
            OpenFileDialog ofd = ( OpenFileDialog )sender;
            try
            {
                txAssinatura.Text = System.IO.File.ReadAllText( ofd.FileName );
            }
            catch ( Exception ex )
            {
                MessageBox.Show( ex.Message );
            }

            this.verifyBtAssociationEnabled();
        }

        private void verifyBtAssociationEnabled()
        {
            this.btAssociar.Enabled = this.txAssinatura.Text.Length > 0 && this.vldCnpj.IsValid && this.vldCnpjSoftHouse.IsValid && this.vldCodigoAtivacao.IsValid;
        }

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing )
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
            this.vldCnpj = new ActivationSoftware.Components.ValidatorComponent();
            this.vldCodigoAtivacao = new ActivationSoftware.Components.ValidatorComponent();
            this.vldCnpjSoftHouse = new ActivationSoftware.Components.ValidatorComponent();
            this.btAssociar = new System.Windows.Forms.Button();
            this.btPesquisar = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.txAssinatura = new System.Windows.Forms.TextBox();
            this.lblAssinatura = new System.Windows.Forms.Label();
            this.ofdAssinatura = new System.Windows.Forms.OpenFileDialog();

            this.SuspendLayout();

            // vldCnpj
            this.vldCnpj.LabelText = "CNPJ Contribuinte";
            this.vldCnpj.Location = new System.Drawing.Point(21, 65);
            this.vldCnpj.Name = "vldCnpj";
            this.vldCnpj.Size = new System.Drawing.Size( 258, 35 );
            this.vldCnpj.TabIndex = 1;
            this.vldCnpj.TextChangedCallback = new ActivationSoftware.Components.ValidatorComponent.OnTextChangedCallback( this.vldCnpjContribuinteTextChanged );
            this.vldCnpj.ToolTipText = "CNPJ Contribuinte Inválido";
            this.vldCnpj.addValidation( Validation.validateCnpj );
            this.vldCnpj.MaskedTextBox.Mask = "99.999.999/9999.99";
            this.vldCnpj.clear();
            this.Controls.Add(this.vldCnpj);
            
            // vldCodigoAtivacao
            this.vldCodigoAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodigoAtivacao.LabelText = "Código de Ativação";
            this.vldCodigoAtivacao.addValidation( Validation.validateCodAtivacao );
            this.vldCodigoAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.vldCodigoAtivacao.TextChangedCallback = new ActivationSoftware.Components.ValidatorComponent.OnTextChangedCallback( this.vldTextChanged );
            this.vldCodigoAtivacao.clear();
            this.vldCodigoAtivacao.TabIndex = 0;
            
            // vldCnpjSoftHouse
            this.vldCnpjSoftHouse.LabelText = "CNPJ Software House";
            this.vldCnpjSoftHouse.Location = new System.Drawing.Point(280, 65);
            this.vldCnpjSoftHouse.Name = "vldCnpjSoftHouse";
            this.vldCnpjSoftHouse.addValidation( compareCnpjs );
            this.vldCnpjSoftHouse.addValidation( Validation.validateCnpj );
            this.vldCnpjSoftHouse.TabIndex = 3;
            this.vldCnpjSoftHouse.TextChangedCallback = new ActivationSoftware.Components.ValidatorComponent.OnTextChangedCallback( this.vldTextChanged );
            this.vldCnpjSoftHouse.ToolTipText = "CNPJ Software House Inválido";
            this.vldCnpjSoftHouse.MaskedTextBox.Mask = "99.999.999/9999.99";
            this.vldCnpjSoftHouse.clear();
            this.Controls.Add(this.vldCnpjSoftHouse);

            this.Controls.Add(this.vldCodigoAtivacao);

            // btAssociar

            this.btAssociar.Enabled = false;
            this.btAssociar.Location = new System.Drawing.Point(593, 222);
            this.btAssociar.Name = "btAssociar";
            this.btAssociar.Size = new System.Drawing.Size(75, 23);
            this.btAssociar.TabIndex = 6;
            this.btAssociar.Text = "Associar Assinatura";
            this.btAssociar.UseVisualStyleBackColor = true;
            this.btAssociar.Click += new System.EventHandler(this.btAssociar_Click);
            this.Controls.Add(this.btAssociar);
            
            // btPesquisar

            this.btPesquisar.Location = new System.Drawing.Point(280, 135);
            this.btPesquisar.Name = "btPesquisar";
            this.btPesquisar.Size = new System.Drawing.Size(75, 23);
            this.btPesquisar.TabIndex = 4;
            this.btPesquisar.Text = "Abrir";
            this.btPesquisar.UseVisualStyleBackColor = true;
            this.btPesquisar.Click += new System.EventHandler(this.btPesquisar_Click);
            this.Controls.Add(this.btPesquisar);
            
            // btClear

            this.btClear.Location = new System.Drawing.Point(512, 222);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 5;
            this.btClear.Text = "Limpar";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            this.Controls.Add(this.btClear);

            // txAssinatura
            this.txAssinatura.Location = new System.Drawing.Point(21, 135);
            this.txAssinatura.Multiline = true;
            this.txAssinatura.Name = "txAssinatura";
            this.txAssinatura.TextChanged += new System.EventHandler(this.txAssinaturaChanged);
            this.txAssinatura.ScrollBars = ScrollBars.Both;
            this.txAssinatura.Size = new System.Drawing.Size(220, 70);
            this.Controls.Add(this.txAssinatura);

            // lblAssinatura
            this.lblAssinatura.Location = new System.Drawing.Point(21, 115);
            this.lblAssinatura.Name = "lblAssinatura";
            this.lblAssinatura.Size = new System.Drawing.Size(180, 21);
            this.lblAssinatura.Text = "Assinatura Digital dos CNPJ";
            this.Controls.Add(this.lblAssinatura);

            // ofdAssinatura
            this.ofdAssinatura.FileName = "Assinatura Digital";
            this.ofdAssinatura.FileOk += new CancelEventHandler(this.ofdAssinatura_FileOk);
            
            this.Size = new System.Drawing.Size(677, 251);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
