/*
 * Collects an activation code (typed twice), a CNPJ and a state (UF), then passes them with a
 * certificate-type code to SatDriverWrapper.ativarSat. Each ValidatorComponent calls
 * vldTextChanged when its text changes, and that method decides whether Ok is enabled. On Ok, the
 * whole screen is disabled, the CNPJ is stripped of punctuation and the UF is mapped to an IBGE
 * code through HashTableIbge. The driver result is shown in PopupIcpBrasil, a MessageBox or
 * ReturnScreen, depending on the chosen type and the result size. Limpar restores AC-SAT and
 * empties the fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ActivationSoftware.Components;
using ActivationSoftware.Utils;

namespace ActivationSoftware.Telas
{
    public class TabPageAtivar : TabPage
    {
        private GroupBox gbTypecert;

        private System.Windows.Forms.RadioButton rbIcpBrasil;
        private System.Windows.Forms.RadioButton rbAcSat;
        private System.Windows.Forms.RadioButton rbRenovacao;
        private System.Windows.Forms.Label lblUf;
        private System.Windows.Forms.Button btAtivar;
        private System.Windows.Forms.Button btClear;
        private System.Windows.Forms.ComboBox cbUf;
        private ActivationSoftware.Components.ValidatorComponent vldCodAtiv;
        private ActivationSoftware.Components.ValidatorComponent vldCodAtivConf;
        private ActivationSoftware.Components.ValidatorComponent vldCnpj;
        private System.ComponentModel.IContainer components = null;

        public TabPageAtivar()
        {
            InitializeComponent();
        }

        public TabPageAtivar(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Registered as the second validator of the confirmation field, so it passes only when the
        /// confirmation text equals the code field's masked text exactly.
        /// </summary>
        private bool compararCodigoAtivacao(String textoConfNovoCodigoAtivacao)
        {
            return textoConfNovoCodigoAtivacao == vldCodAtiv.MaskedTextBox.Text;
        }

        private void btAtivar_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen(false);
            string tipoCertificado = string.Empty;
            string codAtiv = vldCodAtiv.MaskedTextBox.Text;
            string cnpj = vldCnpj.MaskedTextBox.Text;
            // Removes commas, slashes and hyphens from the masked CNPJ text before it is sent; any
            // other character is passed through unchanged.
            cnpj = cnpj.Replace(",", "");
            cnpj = cnpj.Replace("/", "");
            cnpj = cnpj.Replace("-", "");
            // Reads the item at SelectedIndex, which the designer sets to 25 (SP) in a
            // DropDownList combo. The returned string is later parsed with Convert.ToInt32.
            string ibge = HashTableIbge.getValue(cbUf.Items[cbUf.SelectedIndex].ToString());

            // Maps the checked radio button to a type code: AC-SAT is 1, ICP-BRASIL is 2 and
            // anything else is 3. The designer disables ICP-BRASIL and Renovar, so by default only
            // AC-SAT can be picked.
            if (rbAcSat.Checked)
            {
                //ativação ac sat retorna codigo de ativação
                tipoCertificado = "1";
            }
            else if (rbIcpBrasil.Checked)
            {
                tipoCertificado = "2";
            }
            else
            {
                tipoCertificado="3";
            }

            Int32 tipocert = Convert.ToInt32(tipoCertificado);
            Int32 ibgecod = Convert.ToInt32(ibge);
            List<PelrizoPair> result;
            string csr;
            //ativação ibc
            if(rbIcpBrasil.Checked){
            result = SatDriverWrapper.ativarSat(tipocert, codAtiv, cnpj, ibgecod);
            // A null result leaves through this early return, so the screen is re-enabled here
            // because the final enableScreen(true) is skipped.
            if (result == null)
            {
                FormPrincipal.enableScreen(true);
                return;
            }
            // A six-entry result carries the CSR at index 5, which is shown with the activation
            // code in PopupIcpBrasil.
            if(result.Count == 6){
                csr=result[5].Value;
                PopupIcpBrasil popupIcpBrasil = new PopupIcpBrasil(codAtiv, csr,true);
                popupIcpBrasil.ShowDialog();
            }else{
            MessageBox.Show(result[0].Value);
            }
            }else{
            if(rbRenovacao.Checked){
                //ativação sat ready
                result = SatDriverWrapper.ativarSat(tipocert, codAtiv, cnpj, ibgecod);
                    if (result == null)
                    {
                        FormPrincipal.enableScreen(true);
                        return;
                    }
                    if (result.Count == 6)
                    {
                        csr = result[5].Value;
                        PopupIcpBrasil popupIcpBrasil = new PopupIcpBrasil(codAtiv,csr,true);
                        popupIcpBrasil.ShowDialog();
                    }
                    else if (result.Count > 0)
                    {
                        MessageBox.Show(result[0].Value);
                    }
            }else{
                if(rbAcSat.Checked){
                    result = SatDriverWrapper.ativarSat(tipocert, codAtiv, cnpj, ibgecod);
                    if (result == null)
                    {
                        FormPrincipal.enableScreen(true);
                        return;
                    }
                        // For AC-SAT the whole result list goes to ReturnScreen, whatever its
                        // length.
                        ReturnScreen retorno = new ReturnScreen(result);
                        retorno.ShowDialog();
                }
            }
            }
           
            FormPrincipal.enableScreen(true);
        }

        /// <summary>
        /// After emptying the three fields, recomputes whether Ok is enabled from their new
        /// contents.
        /// </summary>
        public void clearScreen()
        {
            this.vldCnpj.clear();
            this.vldCodAtiv.clear();
            this.vldCodAtivConf.clear();
            this.vldTextChanged();
        }

        /// <summary>
        /// Leaving the code field re-runs the confirmation's validators, so a code edited after
        /// confirming is compared again.
        /// </summary>
        private void vldCodAtiv_LostFocus(object sender, EventArgs e)
        {
            this.vldCodAtivConf.recheck();
        }

        private void btClear_Click(object sender, EventArgs e)
        {
            // Restores AC-SAT, the designer's default selection.
            this.rbAcSat.Checked = true;
            this.clearScreen();
        }

        private void vldTextChanged()
        {
            // Ok needs a valid CNPJ and a valid code, and the confirmation text must equal the
            // code text exactly.
            this.btAtivar.Enabled = vldCnpj.IsValid &&
                                vldCodAtiv.IsValid &&
                                vldCodAtivConf.MaskedTextBox.Text == vldCodAtiv.MaskedTextBox.Text;
        }

        #region Codigo Gerado pelo Designer do VS2010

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


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.vldCodAtiv = new ActivationSoftware.Components.ValidatorComponent();
            this.vldCnpj = new ActivationSoftware.Components.ValidatorComponent();
            this.vldCodAtivConf = new ActivationSoftware.Components.ValidatorComponent();
            this.btAtivar = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.cbUf = new System.Windows.Forms.ComboBox();
            this.lblUf = new System.Windows.Forms.Label();
            this.gbTypecert = new System.Windows.Forms.GroupBox();
            this.rbIcpBrasil = new System.Windows.Forms.RadioButton();
            this.rbRenovacao = new System.Windows.Forms.RadioButton();
            this.rbAcSat = new System.Windows.Forms.RadioButton();
            this.gbTypecert.SuspendLayout();
            this.SuspendLayout();
            // 
            // btAtivar
            // 
            this.btAtivar.Enabled = false;
            this.btAtivar.Location = new System.Drawing.Point(593, 222);
            this.btAtivar.Name = "btAtivar";
            this.btAtivar.Size = new System.Drawing.Size(75, 23);
            this.btAtivar.TabIndex = 6;
            this.btAtivar.Text = "Ok";
            this.btAtivar.UseVisualStyleBackColor = true;
            this.btAtivar.Click += new System.EventHandler(this.btAtivar_Click);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(512, 222);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 11;
            this.btClear.Text = "Limpar";
            this.btClear.UseVisualStyleBackColor = true;
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            // 
            // cbUf
            // 
            this.cbUf.AutoCompleteCustomSource.AddRange(new string[] {
            "AC",
            "AL",
            "AM",
            "AP",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MG",
            "MS",
            "MT",
            "PA",
            "PB",
            "PE",
            "PI",
            "PR",
            "RJ",
            "RN",
            "RO",
            "RR",
            "RS",
            "SC",
            "SE",
            "SP",
            "TO"});
            this.cbUf.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbUf.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cbUf.FormattingEnabled = true;
            this.cbUf.Items.AddRange(new object[] {
            "AC",
            "AL",
            "AM",
            "AP",
            "BA",
            "CE",
            "DF",
            "ES",
            "GO",
            "MA",
            "MG",
            "MS",
            "MT",
            "PA",
            "PB",
            "PE",
            "PI",
            "PR",
            "RJ",
            "RN",
            "RO",
            "RR",
            "RS",
            "SC",
            "SE",
            "SP",
            "TO"});
            this.cbUf.Location = new System.Drawing.Point(21, 134);
            this.cbUf.Name = "cbUf";
            this.cbUf.Size = new System.Drawing.Size(63, 21);
            this.cbUf.TabIndex = 3;
            this.cbUf.SelectedIndex = 25;
            this.cbUf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblUf
            // 
            this.lblUf.AutoSize = true;
            this.lblUf.Location = new System.Drawing.Point(21, 118);
            this.lblUf.Name = "lblUf";
            this.lblUf.Size = new System.Drawing.Size(21, 13);
            this.lblUf.TabIndex = 5;
            this.lblUf.Text = "UF";
            // 
            // gbTypecert
            // 
            this.gbTypecert.Controls.Add(this.rbIcpBrasil);
            this.gbTypecert.Controls.Add(this.rbAcSat);
            this.gbTypecert.Controls.Add(this.rbRenovacao);
            this.gbTypecert.Location = new System.Drawing.Point(107, 118);
            this.gbTypecert.Name = "gbTypecert";
            this.gbTypecert.Size = new System.Drawing.Size(221, 100);
            this.gbTypecert.TabIndex = 4;
            this.gbTypecert.TabStop = false;
            this.gbTypecert.Text = "Tipo de Certificado";
            // 
            // rbIcpBrasil
            // 
            this.rbIcpBrasil.AutoSize = true;
            this.rbIcpBrasil.Enabled = false;
            this.rbIcpBrasil.Location = new System.Drawing.Point(9, 40);
            this.rbIcpBrasil.Name = "rbIcpBrasil";
            this.rbIcpBrasil.Size = new System.Drawing.Size(83, 17);
            this.rbIcpBrasil.TabIndex = 5;
            this.rbIcpBrasil.Text = "ICP-BRASIL";
            this.rbIcpBrasil.UseVisualStyleBackColor = true;
            // 
            // rbAcSat
            // 
            this.rbAcSat.AutoSize = true;
            this.rbAcSat.Checked = true;
            this.rbAcSat.Location = new System.Drawing.Point(9, 20);
            this.rbAcSat.Name = "rbAcSat";
            this.rbAcSat.Size = new System.Drawing.Size(63, 17);
            this.rbAcSat.TabIndex = 4;
            this.rbAcSat.TabStop = true;
            this.rbAcSat.Text = "AC-SAT";
            this.rbAcSat.UseVisualStyleBackColor = true;
            // 
            // rbRenovacao
            // 
            this.rbRenovacao.AutoSize = true;
            this.rbRenovacao.Enabled = false;
            this.rbRenovacao.Location = new System.Drawing.Point(9, 60);
            this.rbRenovacao.Name = "rbRenovacao";
            this.rbRenovacao.Size = new System.Drawing.Size(103, 17);
            this.rbRenovacao.TabIndex = 6;
            this.rbRenovacao.Text = "Renovar Certificado";
            this.rbRenovacao.UseVisualStyleBackColor = true;
            // 
            // vldCnpj
            // 
            this.vldCnpj.Location = new System.Drawing.Point(21, 63);
            this.vldCnpj.LabelText = "CNPJ Contribuinte";
            this.vldCnpj.addValidation(new ValidatorComponent.Validator(Validation.validateCnpj));
            this.vldCnpj.MaskedTextBox.Mask = "99.999.999/9999-99";
            this.vldCnpj.ToolTipText = "CNPJ Inválido";
            this.vldCnpj.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(this.vldTextChanged);
            this.vldCnpj.clear();
            // 
            // vldCodAtiv
            // 
            this.vldCodAtiv.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtiv.LabelText = "Código de Ativação";
            this.vldCodAtiv.addValidation(new ValidatorComponent.Validator(Validation.validateCodAtivacao));
            this.vldCodAtiv.ToolTipText = "Código de Ativação Inválido";
            this.vldCodAtiv.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(this.vldTextChanged);
            this.vldCodAtiv.Leave += new System.EventHandler(this.vldCodAtiv_LostFocus);
            // 
            // vldCodAtivConf
            // 
            this.vldCodAtivConf.Location = new System.Drawing.Point(290, 22);
            this.vldCodAtivConf.LabelText = "Confirmação do Código de Ativação";
            this.vldCodAtivConf.addValidation(new ValidatorComponent.Validator(Validation.validateCodAtivacao));
            this.vldCodAtivConf.addValidation(new ValidatorComponent.Validator(this.compararCodigoAtivacao));
            this.vldCodAtivConf.ToolTipText = "Os Códigos De Ativação Digitados Não Conferem";
            this.vldCodAtivConf.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(this.vldTextChanged);
            // 
            // TabPageAtivar
            // 
            this.Controls.Add(this.vldCodAtiv);
            this.Controls.Add(this.vldCodAtivConf);
            this.Controls.Add(this.vldCnpj);
            this.Controls.Add(this.btAtivar);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.cbUf);
            this.Controls.Add(this.lblUf);
            this.Controls.Add(this.gbTypecert);
            this.Location = new System.Drawing.Point(4, 22);
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(682, 250);
            this.Text = "Ativar SAT";
            this.gbTypecert.ResumeLayout(false);
            this.gbTypecert.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
