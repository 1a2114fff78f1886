using System;
using System.Windows.Forms;
using ActivationSoftware.Utils;
using ActivationSoftware.Bean;

namespace ActivationSoftware.Telas
{
    public class PopupProxy : Form
    {
        #region Attributes
        private bool okButtonPressed = false;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Properties

        /// <summary>
        /// Verifica se o botão ok foi apertado
        /// </summary>
        public bool OkButtonPressed
        {
            get { return okButtonPressed; }
        }

        #endregion

        /// <summary> 
        /// Cria uma tela popup para receber os parâmetros do Proxy.
        /// </summary>
        public PopupProxy()
        {
            InitializeComponent();
        }

        #region Designer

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
            okButtonPressed = true;
            this.Close();
        }

        /// <summary>
        /// Obtém o IP da tela.
        /// </summary>
        /// <returns>O IP da tela</returns>
        public string getIP()
        {
            /* IP do proxy. */
            return this.validIP.MaskedTextBox.Text;
        }

        /// <summary>
        /// Obtém a porta da tela.
        /// </summary>
        /// <returns>a porta da tela</returns>
        public string getPort()
        {
            /* Porta do proxy. */
            return this.nudPorta.Value.ToString();
        }

        /// <summary>
        /// Obtém o usuário da tela.
        /// </summary>
        /// <returns>O usuário da tela</returns>
        public string getUser()
        {
            /* Usuário do proxy. */
            return this.tbUserProxy.Text;
        }

        /// <summary>
        /// Obtém a senha da tela.
        /// </summary>
        /// <returns>A senha da tela</returns>
        public string getPassword()
        {
            /* Senha do proxy. */
            return this.tbSenhaProxy.Text;
        }

        private void textChangedCallback() {
            this.btConcluir.Enabled = this.nudPorta.Value > 0 
                && this.validIP.IsValid 
                && this.tbSenhaProxy.Text.Length > 0 
                && this.tbUserProxy.Text.Length > 0 || this.cbTipoProxy.SelectedIndex == 0;
        }

        /// <summary>
        /// Callback a ser disparado por todos os TextBox nessa tela.
        /// Callback responsável por atribuir o comportamento ao botão ok.
        /// </summary>
        /// <param name="sender">objeto origem do evento</param>
        /// <param name="e">EventArgs</param>
        private void textBox_TextChanged(object sender, EventArgs e)
        {
            this.textChangedCallback();
        }

        /// <summary>
        /// Callback para determinar o fluxo para cada tipo de proxy
        /// </summary>
        private void comboChangedCallback() {
            if (this.cbTipoProxy.SelectedIndex == 0)
            {
                this.validIP.Enabled = false;
                this.lbSenhaProxy.Enabled = false;
                this.lbUserProxy.Enabled = false;
                this.nudPorta.Enabled = false;
                this.tbSenhaProxy.Enabled = false;
                this.tbUserProxy.Enabled = false;
                this.validIP.MaskedTextBox.Enabled = false;
                this.lblPorta.Enabled = false;
            }
            else
            {
                this.validIP.MaskedTextBox.Enabled = true;
                this.lbSenhaProxy.Enabled = true;
                this.lbUserProxy.Enabled = true;
                this.validIP.Enabled = true;
                this.nudPorta.Enabled = true;
                this.tbSenhaProxy.Enabled = true;
                this.tbUserProxy.Enabled = true;
                this.lblPorta.Enabled = true;
            }
            this.textChangedCallback();
        }

        /// <summary>
        /// Callback a ser disparado pela mudança do tipo de proxy.
        /// </summary>
        /// <param name="sender">objeto origem do evento</param>
        /// <param name="e">EventArgs</param>
        private void cbTipoProxy_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.comboChangedCallback();
        }

        /// <summary>
        /// Obtém o tipo de Proxy.
        /// </summary>
        /// <returns>O tipo de proxy.</returns>
        public string getProxy()
        {
            return this.cbTipoProxy.SelectedIndex.ToString();
        }

        internal void writeScreenFromBean(ConfigurarRedeBean configBean)
        {
            nudPorta.Value = int.Parse(configBean.ValidPortText);
            validIP.MaskedTextBox.Text = configBean.ValidProxyIPText;
            tbUserProxy.Text = configBean.TbUserProxyText;
            tbSenhaProxy.Text = configBean.TbSenhaProxyText;
            cbTipoProxy.SelectedIndex = configBean.CbTipoProxyIndex;
        }

        internal void createBeanFromScreen(ConfigurarRedeBean configBean)
        {
            configBean.ValidPortText = this.nudPorta.Value.ToString();
            configBean.ValidProxyIPText = this.validIP.MaskedTextBox.Text;
            configBean.TbUserProxyText = this.tbUserProxy.Text;
            configBean.TbSenhaProxyText = this.tbSenhaProxy.Text;
            configBean.CbTipoProxyIndex = Math.Max(0, this.cbTipoProxy.SelectedIndex);
        }

        #endregion
        #region Methods

        private void PopupProxy_Load(object sender, EventArgs e)
        {
            this.comboChangedCallback();
        }

        private void validIP_TextChanged()
        {
            this.textChangedCallback();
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

        #region Componentes
        private Button btConcluir;
        private Button btCancel;
        private Label lbUserProxy;
        private TextBox tbUserProxy;
        private TextBox tbSenhaProxy;
        private Label lbSenhaProxy;
        private ComboBox cbTipoProxy;
        private Label lbTipoProxy;
        private Label lblIP;
        private NumericUpDown nudPorta;
        private Label lblPorta;
        private ActivationSoftware.Components.ValidatorComponent validIP;
        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopupProxy));
            this.btConcluir = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lbUserProxy = new System.Windows.Forms.Label();
            this.tbUserProxy = new System.Windows.Forms.TextBox();
            this.tbSenhaProxy = new System.Windows.Forms.TextBox();
            this.lbSenhaProxy = new System.Windows.Forms.Label();
            this.cbTipoProxy = new System.Windows.Forms.ComboBox();
            this.lbTipoProxy = new System.Windows.Forms.Label();
            this.lblIP = new System.Windows.Forms.Label();
            this.nudPorta = new System.Windows.Forms.NumericUpDown();
            this.lblPorta = new System.Windows.Forms.Label();
            this.validIP = new ActivationSoftware.Components.ValidatorComponent();
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).BeginInit();
            this.SuspendLayout();
            // 
            // btConcluir
            // 
            this.btConcluir.Location = new System.Drawing.Point(207, 163);
            this.btConcluir.Name = "btConcluir";
            this.btConcluir.Size = new System.Drawing.Size(75, 23);
            this.btConcluir.TabIndex = 7;
            this.btConcluir.Text = "Concluir";
            this.btConcluir.UseVisualStyleBackColor = true;
            this.btConcluir.Click += new System.EventHandler(this.btConcluir_Click);
            // 
            // btCancel
            // 
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Location = new System.Drawing.Point(23, 163);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(75, 23);
            this.btCancel.TabIndex = 6;
            this.btCancel.TabStop = false;
            this.btCancel.Text = "Cancelar";
            this.btCancel.UseVisualStyleBackColor = true;
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // lbUserProxy
            // 
            this.lbUserProxy.AutoSize = true;
            this.lbUserProxy.Location = new System.Drawing.Point(17, 105);
            this.lbUserProxy.Name = "lbUserProxy";
            this.lbUserProxy.Size = new System.Drawing.Size(87, 13);
            this.lbUserProxy.TabIndex = 15;
            this.lbUserProxy.Text = "Usuário do Proxy";
            // 
            // tbUserProxy
            // 
            this.tbUserProxy.Location = new System.Drawing.Point(20, 122);
            this.tbUserProxy.Name = "tbUserProxy";
            this.tbUserProxy.Size = new System.Drawing.Size(128, 20);
            this.tbUserProxy.TabIndex = 3;
            this.tbUserProxy.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // tbSenhaProxy
            // 
            this.tbSenhaProxy.Location = new System.Drawing.Point(154, 122);
            this.tbSenhaProxy.Name = "tbSenhaProxy";
            this.tbSenhaProxy.PasswordChar = '*';
            this.tbSenhaProxy.Size = new System.Drawing.Size(128, 20);
            this.tbSenhaProxy.TabIndex = 4;
            this.tbSenhaProxy.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lbSenhaProxy
            // 
            this.lbSenhaProxy.AutoSize = true;
            this.lbSenhaProxy.Location = new System.Drawing.Point(151, 105);
            this.lbSenhaProxy.Name = "lbSenhaProxy";
            this.lbSenhaProxy.Size = new System.Drawing.Size(82, 13);
            this.lbSenhaProxy.TabIndex = 14;
            this.lbSenhaProxy.Text = "Senha do Proxy";
            // 
            // cbTipoProxy
            // 
            this.cbTipoProxy.AutoCompleteCustomSource.AddRange(new string[] {
            "Não Usa Proxy",
            "Proxy Com Configuração",
            "Proxy Transparente"});
            this.cbTipoProxy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbTipoProxy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbTipoProxy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTipoProxy.FormattingEnabled = true;
            this.cbTipoProxy.Items.AddRange(new object[] {
            "Não Usa Proxy",
            "Proxy Com Configuração",
            "Proxy Transparente"});
            this.cbTipoProxy.Location = new System.Drawing.Point(20, 34);
            this.cbTipoProxy.Name = "cbTipoProxy";
            this.cbTipoProxy.Size = new System.Drawing.Size(197, 21);
            this.cbTipoProxy.SelectedIndex = 0;
            this.cbTipoProxy.TabIndex = 0;
            this.cbTipoProxy.SelectedIndexChanged += new System.EventHandler(this.cbTipoProxy_SelectedIndexChanged);
            // 
            // lbTipoProxy
            // 
            this.lbTipoProxy.AutoSize = true;
            this.lbTipoProxy.Location = new System.Drawing.Point(16, 16);
            this.lbTipoProxy.Name = "lbTipoProxy";
            this.lbTipoProxy.Size = new System.Drawing.Size(72, 13);
            this.lbTipoProxy.TabIndex = 17;
            this.lbTipoProxy.Text = "Tipo de Proxy";
            // 
            // nudPorta
            // 
            this.nudPorta.AutoSize = true;
            this.nudPorta.Location = new System.Drawing.Point(219, 79);
            this.nudPorta.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.nudPorta.Name = "nudPorta";
            this.nudPorta.Size = new System.Drawing.Size(63, 20);
            this.nudPorta.TabIndex = 2;
            this.nudPorta.ValueChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // lblPorta
            // 
            this.lblPorta.AutoSize = true;
            this.lblPorta.Location = new System.Drawing.Point(216, 63);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Size = new System.Drawing.Size(32, 13);
            this.lblPorta.TabIndex = 21;
            this.lblPorta.Text = "Porta";
            this.lblPorta.Enabled = false;
            // 
            // validIP
            // 
            this.validIP.LabelText = "IP";
            this.validIP.Location = new System.Drawing.Point(20, 62);
            this.validIP.Name = "validIP";
            this.validIP.Size = new System.Drawing.Size(125, 45);

            this.validIP.MaskedTextBox.Size = new System.Drawing.Size(97, 25);
            this.validIP.TabIndex = 1;
            this.validIP.TextChangedCallback = new ActivationSoftware.Components.ValidatorComponent.OnTextChangedCallback(this.validIP_TextChanged);
            this.validIP.ToolTipText = "Número do IP Inválido";


            this.validIP.addValidation(Validation.validateIPv4);
            this.validIP.MaskedTextBox.Mask = "999.999.999.999";
            this.validIP.clear();
            this.validIP.Enabled = false;
            // 
            // PopupProxy
            // 
            this.AcceptButton = this.btConcluir;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new System.Drawing.Size(305, 203);
            this.Controls.Add(this.validIP);
            this.Controls.Add(this.lblPorta);
            this.Controls.Add(this.nudPorta);
            this.Controls.Add(this.lbTipoProxy);
            this.Controls.Add(this.cbTipoProxy);
            this.Controls.Add(this.tbSenhaProxy);
            this.Controls.Add(this.lbSenhaProxy);
            this.Controls.Add(this.tbUserProxy);
            this.Controls.Add(this.lbUserProxy);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btConcluir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PopupProxy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Configuração do Proxy";
            this.Load += new System.EventHandler(this.PopupProxy_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
