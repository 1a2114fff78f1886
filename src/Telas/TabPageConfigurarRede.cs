/*
 * Provides a tab page where a network interface configuration is entered, checked, saved to or
 * loaded from an XML file, and sent through SatDriverWrapper.configurarInterfaceDeRede. Every
 * validator callback and text box change ends in onTextChanged, which recomputes whether the
 * Configurar button is enabled, while the two type combo boxes switch groups of fields on and off.
 * Saving and loading go through ConfigurarRedeBean with XmlSerializer, and popupProxy copies its
 * own fields in both directions. Sending builds a separate XML string in readScreen from the
 * enabled controls only and passes it with the activation code.
 */
using System;
using System.Windows.Forms;

using ActivationSoftware.Utils;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using ActivationSoftware.Bean;
using ActivationSoftware.Components;
using System.Collections.Generic;

namespace ActivationSoftware.Telas
{
    public class TabPageConfigurarRede : TabPage
    {
        /// <summary>
        /// Modal proxy dialog kept for the page's whole lifetime, so its settings persist between
        /// openings; readScreen and the bean copy methods read from it.
        /// </summary>
        PopupProxy popupProxy;
        private ValidatorComponent vldCodigoAtivacao;
        private ValidatorComponent validIP;
        private ValidatorComponent validMask;
        private Button btConfigurar;
        private Button btClear;
        private Button btSave;
        private Button btLoad;
        private Button btConfigProxy;
        private Label lblTipoInterface;
        private ComboBox cbTipoRede;
        private Label lblNomeRede;
        private TextBox tbNomeRede;
        private Label lblSeguranca;
        private ComboBox cbSeguranca;
        private Label lblSenha;
        private TextBox tbSenha;
        private Label lblTipoLan;
        private ComboBox cbTipoLan;
        private ValidatorComponent vldGateway;
        private ValidatorComponent vldDns1;
        private ValidatorComponent vldDns2;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public TabPageConfigurarRede()
        {
            InitializeComponent();
        }

        public TabPageConfigurarRede(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// Setting SelectedIndex to 0 raises SelectedIndexChanged only when the index actually
        /// changes, so the handlers may not run here.
        /// </summary>
        private void btClear_Click(object sender, EventArgs e)
        {
            vldCodigoAtivacao.clear();
            validIP.clear();
            validMask.clear();
            vldDns1.clear();
            vldDns2.clear();
            vldGateway.clear();
            tbNomeRede.Text = "";
            tbSenha.Text = "";
            cbSeguranca.SelectedIndex = 0;
            cbTipoLan.SelectedIndex = 0;
            cbTipoRede.SelectedIndex = 0;

            // Recomputes the Configurar button state explicitly, because the resets above may not
            // have raised any change event.
            onTextChanged();
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog sf = new SaveFileDialog();
            sf.Filter = "XML file |*.xml";
            sf.FileName = "configInterfaceRede";
            // The handler is attached to a fresh dialog each time, so one click never runs it
            // twice; FileOk fires only after the user confirms a name.
            sf.FileOk += new System.ComponentModel.CancelEventHandler(sf_FileOk);
            sf.ShowDialog();

        }

        //
        // Quando o usuário clica em salvar no dialog box, o que fazer?
        //
        void sf_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SaveFileDialog sfd = sender as SaveFileDialog;

            try
            {
                // The file gets the cleaned values from createBeanFromScreen, not the raw control
                // text, so a saved file holds no spaces outside the network name and password.
                ConfigurarRedeBean configBean = createBeanFromScreen();
                XmlSerializer serializer = new XmlSerializer(typeof(ConfigurarRedeBean));
                TextWriter writer = new StreamWriter(sfd.FileName);
                serializer.Serialize(writer, configBean);
                writer.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void btLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "XML file |*.xml";
            ofd.FileName = "configInterfaceRede";
            // Deserialization runs in ofd_FileOk, only after the user confirms a file.
            ofd.FileOk += new System.ComponentModel.CancelEventHandler(ofd_FileOk);
            ofd.ShowDialog();
        }

        void ofd_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
        {
            OpenFileDialog ofd = sender as OpenFileDialog;
            try
            {
                ConfigurarRedeBean configBean;
                using (StreamReader txtReader = System.IO.File.OpenText(ofd.FileName))
                {
                    XmlSerializer deserializer = new XmlSerializer(typeof(ConfigurarRedeBean));
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // Prohibit makes a file with a DOCTYPE throw, and a null resolver stops
                    // external resources from being fetched; either failure lands in the catch
                    // below as a message box.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    XmlReader xmlReader = XmlReader.Create(txtReader, settings);
                    configBean = (ConfigurarRedeBean)deserializer.Deserialize(xmlReader);
                }
                // Reached only after a successful deserialize, so an unreadable file leaves the
                // screen as it was.
                writeScreenFromBean(configBean);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        /// <summary>
        /// Copies a loaded bean onto the controls and then lets popupProxy take its own fields from
        /// the same bean.
        /// </summary>
        private void writeScreenFromBean(ConfigurarRedeBean configBean)
        {
            vldCodigoAtivacao.MaskedTextBox.Text = configBean.VldCodigoAtivacaoText;
            // On these drop-down lists, assigning text that matches an item selects it and raises
            // SelectedIndexChanged, which re-enables the dependent fields before their values are
            // set below.
            cbTipoRede.Text = configBean.CbTipoRedeText;
            tbNomeRede.Text = configBean.TbNomeRedeText;
            cbSeguranca.Text = configBean.CbSegurancaText;
            tbSenha.Text = configBean.TbSenhaText;
            cbTipoLan.Text = configBean.CbTipoLanText;
            validIP.MaskedTextBox.Text = configBean.ValidIPText;
            validMask.MaskedTextBox.Text = configBean.ValidMaskText;
            vldGateway.MaskedTextBox.Text = configBean.VldGatewayText;
            vldDns1.MaskedTextBox.Text = configBean.VldDns1Text;
            vldDns2.MaskedTextBox.Text = configBean.VldDns2Text;

            popupProxy.writeScreenFromBean(configBean);

        }

        /// <summary>
        /// Copies every control into a new bean, cleans most fields, then has popupProxy add its
        /// fields; the result is used only for saving to a file.
        /// </summary>
        private ConfigurarRedeBean createBeanFromScreen()
        {
            ConfigurarRedeBean configBean = new ConfigurarRedeBean();

            configBean.VldCodigoAtivacaoText = vldCodigoAtivacao.MaskedTextBox.Text;
            configBean.CbTipoRedeText = cbTipoRede.Text;
            configBean.TbNomeRedeText = tbNomeRede.Text;
            configBean.CbSegurancaText = cbSeguranca.Text;
            configBean.TbSenhaText = tbSenha.Text;
            configBean.CbTipoLanText = cbTipoLan.Text;
            configBean.ValidIPText = validIP.MaskedTextBox.Text;
            configBean.ValidMaskText = validMask.MaskedTextBox.Text;
            configBean.VldGatewayText = vldGateway.MaskedTextBox.Text;
            configBean.VldDns1Text = vldDns1.MaskedTextBox.Text;
            configBean.VldDns2Text = vldDns2.MaskedTextBox.Text;

            // Every field except the security option, the network name and the password is
            // cleaned before it is stored; those two are kept as typed.
            configBean.VldCodigoAtivacaoText = cleanField(configBean.VldCodigoAtivacaoText);
            configBean.ValidMaskText = cleanField(configBean.ValidMaskText);
            configBean.CbTipoRedeText = cleanField(configBean.CbTipoRedeText);
            configBean.CbTipoLanText = cleanField(configBean.CbTipoLanText);
            configBean.VldGatewayText = cleanField(configBean.VldGatewayText);
            configBean.VldDns1Text = cleanField(configBean.VldDns1Text);
            configBean.VldDns2Text = cleanField(configBean.VldDns2Text);
            configBean.ValidIPText = cleanField(configBean.ValidIPText);

            popupProxy.createBeanFromScreen(configBean);
            return configBean;
        }

        private void btConfigProxy_Click(object sender, EventArgs e)
        {
            popupProxy.ShowDialog();
        }


        /// <summary>
        /// Trims and removes every space; a result of exactly three characters also loses commas
        /// and periods. Example: " 1 . 2 " becomes "1.2", length 3, so it returns "12"; "1.2.3" has
        /// length 5 and is returned unchanged.
        /// </summary>
        private string cleanField(string str)
        {
            str = str.Trim();
            str = removeWhiteSpaces(str);
            if (str.Length == 3)
            {
                str = str.Replace(",", "");
                str = str.Replace(".", "");
            }

            return str;
        }

        /// <summary>
        /// Decides whether Configurar is enabled; it starts disabled and is turned on only when one
        /// of the three rule sets below passes.
        /// </summary>
        private void onTextChanged()
        {
            btConfigurar.Enabled = false;

            // These two are enabled only when cbTipoLan is not on its first item, so this branch
            // covers the static-address case and ignores the wireless fields.
            if ((vldDns1.Enabled) && (vldGateway.Enabled)){
                bool validado = true;
                // DNS2 is optional: it is checked only when DNS1 is valid and DNS2 has text;
                // otherwise validado stays true.
                if ((vldDns1.IsValid) && (vldDns2.MaskedTextBox.Text.Length > 0))
                {

                    validado = vldDns2.IsValid;
                }
                btConfigurar.Enabled = ((vldCodigoAtivacao.IsValid)
                         && (vldDns1.IsValid)
                         && (vldGateway.IsValid)
                         && (validIP.IsValid)) ? validado : false;
            }
            else
            {
                // Index 1 is the second network type; it needs a valid activation code and a
                // non-empty network name.
                if (cbTipoRede.SelectedIndex == 1)
                {
                    bool validado = true;

                    // Any security choice other than the first one also requires a non-empty
                    // password.
                    if (cbSeguranca.SelectedIndex != 0)
                    {
                        validado = tbSenha.Text.Length > 0;
                    }
                    btConfigurar.Enabled = ((vldCodigoAtivacao.IsValid)
                        && (tbNomeRede.Text.Length > 0)) ? validado : false;
                }
                else
                {
                    // Any other case needs only a valid activation code.
                    btConfigurar.Enabled = vldCodigoAtivacao.IsValid;
                }
            }
        }

        /// <summary>
        /// Sends the activation code as typed, without cleanField, together with the XML from
        /// readScreen.
        /// </summary>
        public void btConfigurar_Click(object sender, EventArgs e)
        {
            string codigoAtivacao = vldCodigoAtivacao.MaskedTextBox.Text;
            string configXmlcontent = readScreen();
            // The main form is disabled while the driver call runs and re-enabled once the result
            // has been shown.
            FormPrincipal.enableScreen(false);
            List<PelrizoPair> list = SatDriverWrapper.configurarInterfaceDeRede(codigoAtivacao, configXmlcontent);
            // A five-entry result is shown in ReturnScreen; any other count shows only the first
            // entry's Value.
            if (list.Count == 5)
            {
                ReturnScreen rs = new ReturnScreen(list);
                rs.ShowDialog();
            }
            else
            {
                MessageBox.Show(list[0].Value);
            }


            FormPrincipal.enableScreen(true);

        }

        /// <summary>
        /// Returns an empty string for empty content, so blank fields leave no tag at all. Content
        /// is escaped by SecurityElement.Escape, so "a&lt;b" is written as "a&amp;lt;b".
        /// </summary>
        private string makeTag(string tagName, string tagContent)
        {
            string rs = "";
            if (tagContent.Length > 0)
            {
                rs = "<" + tagName + ">" + System.Security.SecurityElement.Escape(tagContent) + "</" + tagName + ">";
            }

            return rs;
        }
        /// <summary>
        /// Builds the config XML by concatenation; each optional tag is written only when its
        /// control is enabled and its text is non-empty, so disabled fields never reach the driver.
        /// </summary>
        private string readScreen()
        {
            string str = string.Empty;
            string tipoProxy = popupProxy.getProxy();

            str += "<?xml version=\"1.0\" encoding=\"UTF-8\"?><config>";
            // Both type lists are drop-down lists set to index 0 at start, so SelectedItem has a
            // value here.
            str += makeTag("tipoInter", cbTipoRede.SelectedItem.ToString());
            if (tbNomeRede.Enabled) str += makeTag("SSID", tbNomeRede.Text);
            if (cbSeguranca.Enabled) str += makeTag("seg", cbSeguranca.SelectedItem.ToString());
            if (tbSenha.Enabled) str += makeTag("senha", tbSenha.Text);
            if (cbTipoLan.Enabled) str += makeTag("tipoLan", cbTipoLan.SelectedItem.ToString());
            // Addresses pass through StringUtils.IpWithoutLeftZero before being written.
            if (validIP.Enabled) str += makeTag("lanIP", StringUtils.IpWithoutLeftZero(validIP.MaskedTextBox.Text));
            if (validMask.Enabled) str += makeTag("lanMask", StringUtils.IpWithoutLeftZero(validMask.MaskedTextBox.Text));
            if (vldGateway.Enabled) str += makeTag("lanGW", StringUtils.IpWithoutLeftZero(vldGateway.MaskedTextBox.Text));
            if (vldDns1.Enabled) str += makeTag("lanDNS1", StringUtils.IpWithoutLeftZero(vldDns1.MaskedTextBox.Text));
            // DNS2 is written only when its validator passes and the stripped address is not
            // empty.
            if ((vldDns2.Enabled) && (vldDns2.IsValid))
            {
                string cleanDns2 = StringUtils.IpWithoutLeftZero(vldDns2.MaskedTextBox.Text);

                if (cleanDns2.Length > 0)
                    str += makeTag("lanDNS2", cleanDns2);
            }
            str += makeTag("proxy", tipoProxy);
            // The four proxy detail tags are added only when getProxy returns something other than
            // "0"; the proxy tag itself is always written.
            if (tipoProxy != "0")
            {
                str += makeTag("proxy_ip", StringUtils.IpWithoutLeftZero(popupProxy.getIP()));
                str += makeTag("proxy_porta", popupProxy.getPort());
                str += makeTag("proxy_user", popupProxy.getUser());
                str += makeTag("proxy_senha", popupProxy.getPassword());
            }

            str += "</config>";

            return str;
        }

        /// <summary>
        /// Shows the name of each child of the document's second top-level node in a message box;
        /// any exception, such as fewer than two top-level nodes, shows "Arquivo corrompido"
        /// instead.
        /// </summary>
        private void writeScreen(XmlDocument xml)
        {
            try
            {
                foreach (XmlNode n in xml.ChildNodes.Item(1).ChildNodes)
                {
                    MessageBox.Show(n.Name);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Arquivo corrompido");
            }
        }

        /// <summary>
        /// The first network type disables the wireless name, security and password fields; any
        /// other type enables name and security.
        /// </summary>
        private void cbTipoRede_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTipoRede.SelectedIndex == 0)
            {
                tbNomeRede.Enabled = false;
                cbSeguranca.Enabled = false;
                tbSenha.Enabled = false;
                lblNomeRede.Enabled = false;
                lblSeguranca.Enabled = false;
                lblSenha.Enabled = false;
            }
            else
            {
                tbNomeRede.Enabled = true;
                cbSeguranca.Enabled = true;
                lblNomeRede.Enabled = true;
                lblSeguranca.Enabled = true;
                // The password is re-enabled only when the current security choice is not the
                // first one, matching cbSeguranca_SelectedIndexChanged.
                if (cbSeguranca.SelectedIndex != 0)
                {
                    lblSenha.Enabled = true;
                    tbSenha.Enabled = true;
                }
            }
            onTextChanged();
        }

        private void tbNomeRede_TextChanged(object sender, EventArgs e)
        {
            onTextChanged();
        }

        /// <summary>
        /// The first LAN type disables all five address fields; any other enables them, which
        /// switches onTextChanged into its address-checking branch.
        /// </summary>
        private void cbTipoLan_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbTipoLan.SelectedIndex == 0)
            {
                validIP.Enabled = false;
                validMask.Enabled = false;
                vldGateway.Enabled = false;
                vldDns1.Enabled = false;
                vldDns2.Enabled = false;
            }
            else
            {
                validIP.Enabled = true;
                validMask.Enabled = true;
                vldGateway.Enabled = true;
                vldDns1.Enabled = true;
                vldDns2.Enabled = true;
            }
            onTextChanged();
        }

        /// <summary>
        /// The first security choice disables the password field, and any other enables it;
        /// onTextChanged then rechecks the password requirement.
        /// </summary>
        private void cbSeguranca_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbSeguranca.SelectedIndex == 0)
            {
                lblSenha.Enabled = false;
                tbSenha.Enabled = false;
            }
            else
            {
                lblSenha.Enabled = true;
                tbSenha.Enabled = true;
            }
            onTextChanged();
        }

        private string removeWhiteSpaces(string str)
        {
            return str.Replace(" ", "");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// SelectedIndex is set before each SelectedIndexChanged handler is attached, so no handler
        /// runs during construction; the matching Enabled states are assigned directly instead.
        /// DNS2 uses validateIPv4OrEmpty, so an empty value passes, while the other address fields
        /// use validateIPv4.
        /// </summary>
        private void InitializeComponent()
        {
            this.vldCodigoAtivacao = new ValidatorComponent();
            this.validMask = new ValidatorComponent();
            this.btConfigurar = new Button();
            this.btConfigProxy = new Button();
            this.btClear = new Button();
            this.btSave = new Button();
            this.btLoad = new Button();
            this.lblTipoInterface = new Label();
            this.cbTipoRede = new ComboBox();
            this.lblNomeRede = new Label();
            this.tbNomeRede = new TextBox();
            this.lblSeguranca = new Label();
            this.cbSeguranca = new ComboBox();
            this.lblSenha = new Label();
            this.tbSenha = new TextBox();
            this.lblTipoLan = new Label();
            this.cbTipoLan = new ComboBox();
            this.vldGateway = new ValidatorComponent();
            this.vldDns1 = new ValidatorComponent();
            this.vldDns2 = new ValidatorComponent();
            this.validIP = new ValidatorComponent();
            this.popupProxy = new PopupProxy();
            this.SuspendLayout();
            //
            // vldCodigoAtivacao
            //
            this.vldCodigoAtivacao.LabelText = "Código de Ativação";
            this.vldCodigoAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodigoAtivacao.Name = "vldCodigoAtivacao";
            this.vldCodigoAtivacao.Size = new System.Drawing.Size(258, 35);
            this.vldCodigoAtivacao.TabIndex = 0;
            this.vldCodigoAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(onTextChanged);
            this.vldCodigoAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.vldCodigoAtivacao.addValidation(new ValidatorComponent.Validator(Validation.validateCodAtivacao));
            //
            // vldGateway
            //
            this.vldGateway.Name = "mtbGateway";
            this.vldGateway.TabIndex = 8;
            this.vldGateway.LabelText = "Gateway";
            this.vldGateway.Location = new System.Drawing.Point(405, 122);
            this.vldGateway.Size = new System.Drawing.Size(125, 45);
            this.vldGateway.MaskedTextBox.Size = new System.Drawing.Size(97, 35);
            this.vldGateway.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(onTextChanged);
            this.vldGateway.ToolTipText = "Número do Gateway Inválido";
            this.vldGateway.addValidation(new ValidatorComponent.Validator(Validation.validateIPv4));
            this.vldGateway.MaskedTextBox.Mask = "999.999.999.999";
            this.vldGateway.clear();
            this.vldGateway.Enabled = false;
            //
            // validIP
            //
            this.validIP.LabelText = "IP";
            this.validIP.Location = new System.Drawing.Point(145, 122);
            this.validIP.Name = "validIP";
            this.validIP.Size = new System.Drawing.Size(125, 45);
            this.validIP.MaskedTextBox.Size = new System.Drawing.Size(97, 35);
            this.validIP.TabIndex = 6;
            this.validIP.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(onTextChanged);
            this.validIP.ToolTipText = "Número do IP Inválido";
            this.validIP.addValidation(new ValidatorComponent.Validator(Validation.validateIPv4));
            this.validIP.MaskedTextBox.Mask = "999.999.999.999";
            this.validIP.clear();
            this.validIP.Enabled = false;
            //
            // validMask
            //
            this.validMask.LabelText = "Máscara";
            this.validMask.Location = new System.Drawing.Point(275, 122);
            this.validMask.Name = "validMask";
            this.validMask.Size = new System.Drawing.Size(125, 45);
            this.validMask.MaskedTextBox.Size = new System.Drawing.Size(97, 35);
            this.validMask.TabIndex = 7;
            this.validMask.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(onTextChanged);
            this.validMask.ToolTipText = "Máscara de rede inválida";
            this.validMask.addValidation(new ValidatorComponent.Validator(Validation.validateIPv4));
            this.validMask.MaskedTextBox.Mask = "999.999.999.999";
            this.validMask.clear();
            this.validMask.Enabled = false;
            //
            // btConfigurar
            //
            this.btConfigurar.Location = new System.Drawing.Point(593, 222);
            this.btConfigurar.Name = "btConfigurar";
            this.btConfigurar.Size = new System.Drawing.Size(75, 23);
            this.btConfigurar.TabIndex = 18;
            this.btConfigurar.Text = "Configurar";
            this.btConfigurar.UseVisualStyleBackColor = true;
            this.btConfigurar.Click += new System.EventHandler(this.btConfigurar_Click);
            this.btConfigurar.Enabled = false;
            //
            // btClear
            //
            this.btClear.Location = new System.Drawing.Point(512, 222);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 17;
            this.btClear.Text = "Limpar";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            //
            // btSave
            //
            this.btSave.Location = new System.Drawing.Point(532, 185);
            this.btSave.Name = "btSave";
            this.btSave.Size = new System.Drawing.Size(136, 23);
            this.btSave.TabIndex = 16;
            this.btSave.Text = "Salvar XML";
            this.btSave.UseVisualStyleBackColor = true;
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            //
            // btLoad
            //
            this.btLoad.Location = new System.Drawing.Point(532, 160);
            this.btLoad.Name = "btLoad";
            this.btLoad.Size = new System.Drawing.Size(136, 23);
            this.btLoad.TabIndex = 16;
            this.btLoad.Text = "Carregar XML";
            this.btLoad.UseVisualStyleBackColor = true;
            this.btLoad.Click += new System.EventHandler(this.btLoad_Click);
            //
            // btConfigProxy
            //
            this.btConfigProxy.Location = new System.Drawing.Point(532, 135);
            this.btConfigProxy.Name = "btConfigProxy";
            this.btConfigProxy.Size = new System.Drawing.Size(136, 23);
            this.btConfigProxy.TabIndex = 15;
            this.btConfigProxy.Text = "Configurar Proxy";
            this.btConfigProxy.UseVisualStyleBackColor = true;
            this.btConfigProxy.Click += new System.EventHandler(this.btConfigProxy_Click);
            //
            // lblTipoInterface
            //
            this.lblTipoInterface.AutoSize = true;
            this.lblTipoInterface.Location = new System.Drawing.Point(18, 66);
            this.lblTipoInterface.Name = "lblTipoInterface";
            this.lblTipoInterface.Size = new System.Drawing.Size(127, 13);
            this.lblTipoInterface.Text = "Tipo de Interface de rede";
            //
            // cbTipoRede
            //
            this.cbTipoRede.AutoCompleteCustomSource.AddRange(new string[] {
            "ETHE",
            "WIFI"});
            this.cbTipoRede.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbTipoRede.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTipoRede.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipoRede.FormattingEnabled = true;
            this.cbTipoRede.Items.AddRange(new object[] {
            "ETHE",
            "WIFI"});
            this.cbTipoRede.Location = new System.Drawing.Point(21, 83);
            this.cbTipoRede.Name = "cbTipoRede";
            this.cbTipoRede.Size = new System.Drawing.Size(121, 21);
            this.cbTipoRede.SelectedIndex = 0;
            this.cbTipoRede.TabIndex = 1;
            this.cbTipoRede.SelectedIndexChanged += new System.EventHandler(this.cbTipoRede_SelectedIndexChanged);
            //
            // lblNomeRede
            //
            this.lblNomeRede.AutoSize = true;
            this.lblNomeRede.Location = new System.Drawing.Point(156, 66);
            this.lblNomeRede.Name = "lblNomeRede";
            this.lblNomeRede.Size = new System.Drawing.Size(120, 13);
            this.lblNomeRede.Text = "Nome da Rede Sem Fio";
            this.lblNomeRede.Enabled = false;
            //
            // tbNomeRede
            //
            this.tbNomeRede.Location = new System.Drawing.Point(159, 83);
            this.tbNomeRede.Name = "tbNomeRede";
            this.tbNomeRede.Size = new System.Drawing.Size(160, 20);
            this.tbNomeRede.TabIndex = 2;
            this.tbNomeRede.Enabled = false;
            this.tbNomeRede.TextChanged += new System.EventHandler(this.tbNomeRede_TextChanged);
            //
            // lblSeguranca
            //
            this.lblSeguranca.AutoSize = true;
            this.lblSeguranca.Location = new System.Drawing.Point(344, 67);
            this.lblSeguranca.Name = "lblSeguranca";
            this.lblSeguranca.Size = new System.Drawing.Size(59, 13);
            this.lblSeguranca.Text = "Segurança";
            this.lblSeguranca.Enabled = false;
            //
            // cbSeguranca
            //
            this.cbSeguranca.AutoCompleteCustomSource.AddRange(new string[] {
            "NONE",
            "WEP",
            "WPA",
            "WPA2"});
            this.cbSeguranca.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbSeguranca.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbSeguranca.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSeguranca.FormattingEnabled = true;
            this.cbSeguranca.Items.AddRange(new object[] {
            "NONE",
            "WEP",
            "WPA",
            "WPA2"});
            this.cbSeguranca.Location = new System.Drawing.Point(347, 84);
            this.cbSeguranca.Name = "cbSeguranca";
            this.cbSeguranca.Size = new System.Drawing.Size(121, 21);
            this.cbSeguranca.SelectedIndex = 0;
            this.cbSeguranca.TabIndex = 3;
            this.cbSeguranca.Enabled = false;
            this.cbSeguranca.SelectedIndexChanged += new System.EventHandler(this.cbSeguranca_SelectedIndexChanged);
            //
            // lblSenha
            //
            this.lblSenha.AutoSize = true;
            this.lblSenha.Location = new System.Drawing.Point(483, 67);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Size = new System.Drawing.Size(38, 13);
            this.lblSenha.Text = "Senha";
            this.lblSenha.Enabled = false;
            //
            // tbSenha
            //
            this.tbSenha.Location = new System.Drawing.Point(486, 84);
            this.tbSenha.Name = "tbSenha";
            this.tbSenha.PasswordChar = '*';
            this.tbSenha.Size = new System.Drawing.Size(100, 20);
            this.tbSenha.TabIndex = 4;
            this.tbSenha.TextAlign = HorizontalAlignment.Center;
            this.tbSenha.Enabled = false;
            this.tbSenha.TextChanged += new System.EventHandler(this.tbNomeRede_TextChanged);
            //
            // lblTipoLan
            //
            this.lblTipoLan.AutoSize = true;
            this.lblTipoLan.Location = new System.Drawing.Point(18, 118);
            this.lblTipoLan.Name = "lblTipoLan";
            this.lblTipoLan.Size = new System.Drawing.Size(67, 15);
            this.lblTipoLan.Text = "Tipo da LAN";
            //
            // cbTipoLan
            //
            this.cbTipoLan.AutoCompleteCustomSource.AddRange(new string[] {
            "DHCP",
            "PPPoE",
            "IPFIX"});
            this.cbTipoLan.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.cbTipoLan.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.cbTipoLan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTipoLan.FormattingEnabled = true;
            this.cbTipoLan.Items.AddRange(new object[] {
            "DHCP",
            "PPPoE",
            "IPFIX"});
            this.cbTipoLan.Location = new System.Drawing.Point(21, 137);
            this.cbTipoLan.Name = "cbTipoLan";
            this.cbTipoLan.Size = new System.Drawing.Size(118, 21);
            this.cbTipoLan.SelectedIndex = 0;
            this.cbTipoLan.TabIndex = 5;
            this.cbTipoLan.SelectedIndexChanged += new System.EventHandler(this.cbTipoLan_SelectedIndexChanged);
            //
            // vldDns1
            //
            this.vldDns1.Name = "mtbDns1";
            this.vldDns1.TabIndex = 9;
            this.vldDns1.LabelText = "DNS 1";
            this.vldDns1.Location = new System.Drawing.Point(21, 170);
            this.vldDns1.Size = new System.Drawing.Size(125, 45);
            this.vldDns1.MaskedTextBox.Size = new System.Drawing.Size(97, 35);
            this.vldDns1.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(onTextChanged);
            this.vldDns1.ToolTipText = "Número do DNS1 Inválido";
            this.vldDns1.addValidation(new ValidatorComponent.Validator(Validation.validateIPv4));
            this.vldDns1.MaskedTextBox.Mask = "999.999.999.999";
            this.vldDns1.TabIndex = 10;
            this.vldDns1.clear();
            this.vldDns1.Enabled = false;
            //
            // vldDns2
            //
            this.vldDns2.Name = "mtbDns2";
            this.vldDns2.TabIndex = 10;
            this.vldDns2.LabelText = "DNS 2";
            this.vldDns2.Location = new System.Drawing.Point(145, 170);
            this.vldDns2.Size = new System.Drawing.Size(125, 45);
            this.vldDns2.MaskedTextBox.Size = new System.Drawing.Size(97, 35);
            this.vldDns2.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(onTextChanged);
            this.vldDns2.ToolTipText = "Número do DNS2 inválido";
            this.vldDns2.addValidation(new ValidatorComponent.Validator(Validation.validateIPv4OrEmpty));
            this.vldDns2.MaskedTextBox.Mask = "999.999.999.999";
            this.vldDns2.TabIndex = 11;
            this.vldDns2.clear();
            this.vldDns2.Enabled = false;
            //
            // TabPageConfigurarRede
            //
            this.ClientSize = new System.Drawing.Size(727, 253);
            this.Controls.Add(this.validIP);
            this.Controls.Add(this.validMask);
            this.Controls.Add(this.vldDns2);
            this.Controls.Add(this.vldDns1);
            this.Controls.Add(this.vldGateway);
            this.Controls.Add(this.cbTipoLan);
            this.Controls.Add(this.lblTipoLan);
            this.Controls.Add(this.tbSenha);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.cbSeguranca);
            this.Controls.Add(this.lblSeguranca);
            this.Controls.Add(this.tbNomeRede);
            this.Controls.Add(this.lblNomeRede);
            this.Controls.Add(this.cbTipoRede);
            this.Controls.Add(this.lblTipoInterface);
            this.Controls.Add(this.btConfigurar);
            this.Controls.Add(this.vldCodigoAtivacao);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.btLoad);
            this.Controls.Add(this.btConfigProxy);
            this.Name = "TabPageConfigurarRede";
            this.btConfigurar.Enabled = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
