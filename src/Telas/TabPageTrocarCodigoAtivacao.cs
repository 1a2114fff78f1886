/*
 * Lets the user change the activation code by validating the current code, its type and a new code
 * entered twice, then passing them to SatDriverWrapper. OnTextChanged is registered as each
 * validator field's callback and enables the swap button only when all three fields pass. The
 * click handler disables the main screen for the whole call and shows the result before
 * re-enabling it.
 */
using ActivationSoftware.Utils;
using ActivationSoftware.Components;
using ActivationSoftware.Sessao;

using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ActivationSoftware.Telas
{
    public class TabPageTrocarCodigoAtivacao : TabPage
    {
        private GroupBox gbOpcaoEmergencia;
        private RadioButton rbEmergencia;
        private RadioButton rbCodigo;
        private Button btTrocar;
        private Button btLimpar;
        private ValidatorComponent vldCodAtivacao;
        private ValidatorComponent vldNovoCodAtivacao;
        private ValidatorComponent vldConfirmNovoCodAtivacao;
        private System.ComponentModel.IContainer components = null;

        public TabPageTrocarCodigoAtivacao()
        {
            InitializeComponent();
        }

        public TabPageTrocarCodigoAtivacao(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        private void OnTextChanged()
        {
            // Validity depends on all three fields together, so it is recomputed as a whole each
            // time; the button starts disabled in InitializeComponent.
            btTrocar.Enabled = (vldCodAtivacao.IsValid &&
                                vldNovoCodAtivacao.IsValid &&
                                vldConfirmNovoCodAtivacao.IsValid);
        }

        /// <summary>
        /// Second validator on the confirmation field: it passes only on an exact, case-sensitive
        /// match with the new-code field's current text.
        /// </summary>
        private bool compararCodigoAtivacao(String textoConfNovoCodigoAtivacao)
        {
            return (textoConfNovoCodigoAtivacao == vldNovoCodAtivacao.MaskedTextBox.Text);
        }

        private void btLimpar_Click(object sender, EventArgs e)
        {
            // Restores the regular code type, which is also the option checked at startup, before
            // clearing the three fields.
            rbCodigo.Checked = true;
            this.vldCodAtivacao.clearEventHandler(sender, e);
            this.vldConfirmNovoCodAtivacao.clearEventHandler(sender, e);
            this.vldNovoCodAtivacao.clearEventHandler(sender, e);
        }

        private void btTrocar_Click(object sender, EventArgs e)
        {
            FormPrincipal.enableScreen(false);

            String codigoAtivacao = vldCodAtivacao.MaskedTextBox.Text;
            // The driver receives "1" when the regular code option is checked and "2" for the
            // emergency option.
            String tipoCodigoAtivacao = rbCodigo.Checked ? "1" : "2";

            String novoCodigoAtivacao = vldNovoCodAtivacao.MaskedTextBox.Text;
            String confNovoCodigoAtivacao = vldConfirmNovoCodAtivacao.MaskedTextBox.Text;

            List<PelrizoPair> result = SatDriverWrapper.trocarCodigoAtivacao(codigoAtivacao, tipoCodigoAtivacao,
                novoCodigoAtivacao, confNovoCodigoAtivacao);

            // On null nothing is shown, but the screen still has to be re-enabled before returning
            // or it would stay disabled.
            if (result == null)
            {
                FormPrincipal.enableScreen(true);
                return;
            }

            // Five entries matches the labelled layout that basicReturn builds from five or more
            // reply fields, so it is shown in the return dialog; any other count shows only the
            // first entry's value in a message box.
            if (result.Count == 5)
            {
                var retorno = new ReturnScreen(result);
                retorno.ShowDialog();
            }
            else
            {
                String message = result[0].Value;
                StringUtils.convertToUtf8(message);

                MessageBox.Show(message);
            }

            FormPrincipal.enableScreen(true);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vldCodAtivacao = new ActivationSoftware.Components.ValidatorComponent();
            this.vldConfirmNovoCodAtivacao = new ActivationSoftware.Components.ValidatorComponent();
            this.vldNovoCodAtivacao = new ActivationSoftware.Components.ValidatorComponent();

            this.gbOpcaoEmergencia = new System.Windows.Forms.GroupBox();
            this.rbEmergencia = new System.Windows.Forms.RadioButton();
            this.rbCodigo = new System.Windows.Forms.RadioButton();
            this.btTrocar = new System.Windows.Forms.Button();
            this.btLimpar = new System.Windows.Forms.Button();
            this.gbOpcaoEmergencia.SuspendLayout();
            this.SuspendLayout();

            // 
            // CodigoAtivacao ValidatorComponent
            // 
            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.addValidation(new ActivationSoftware.Components.ValidatorComponent.Validator(Validation.validateCodAtivacao));
            this.vldCodAtivacao.TextChangedCallback = new ActivationSoftware.Components.ValidatorComponent.OnTextChangedCallback(OnTextChanged);
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";

            // 
            // NovoCodAtivacao ValidatorComponent 
            // 
            this.vldNovoCodAtivacao.Location = new System.Drawing.Point(21, 76);
            this.vldNovoCodAtivacao.LabelText = "Novo Código de Ativação";
            this.vldNovoCodAtivacao.addValidation(new ActivationSoftware.Components.ValidatorComponent.Validator(Validation.validateCodAtivacao));
            this.vldNovoCodAtivacao.TextChangedCallback = new ActivationSoftware.Components.ValidatorComponent.OnTextChangedCallback(OnTextChanged);
            this.vldNovoCodAtivacao.ToolTipText = "Código de Ativação Inválido";

            // 
            // ConfNovoCodAtivacao ValidatorComponent 
            // 
            this.vldConfirmNovoCodAtivacao.Location = new System.Drawing.Point(21, 130);
            this.vldConfirmNovoCodAtivacao.LabelText = "Confirmar Novo Código de Ativação";
            this.vldConfirmNovoCodAtivacao.addValidation(new ActivationSoftware.Components.ValidatorComponent.Validator(Validation.validateCodAtivacao));
            this.vldConfirmNovoCodAtivacao.addValidation(new ActivationSoftware.Components.ValidatorComponent.Validator(compararCodigoAtivacao));
            this.vldConfirmNovoCodAtivacao.TextChangedCallback = new ActivationSoftware.Components.ValidatorComponent.OnTextChangedCallback(OnTextChanged);
            this.vldConfirmNovoCodAtivacao.ToolTipText = "Os Códigos De Ativação Digitados Não Conferem";

            //
            // gbOpcaoEmergencia
            //
            this.gbOpcaoEmergencia.Controls.Add(this.rbEmergencia);
            this.gbOpcaoEmergencia.Controls.Add(this.rbCodigo);
            this.gbOpcaoEmergencia.Location = new System.Drawing.Point(370, 40);
            this.gbOpcaoEmergencia.Name = "gbOpcaoEmergencia";
            this.gbOpcaoEmergencia.Size = new System.Drawing.Size(205, 103);
            this.gbOpcaoEmergencia.TabIndex = 6;
            this.gbOpcaoEmergencia.TabStop = false;
            this.gbOpcaoEmergencia.Text = "Tipo de Código";
            //
            // rbEmergencia
            //
            this.rbEmergencia.AutoSize = true;
            this.rbEmergencia.Location = new System.Drawing.Point(7, 55);
            this.rbEmergencia.Name = "rbEmergencia";
            this.rbEmergencia.Size = new System.Drawing.Size(191, 17);
            this.rbEmergencia.TabIndex = 1;
            this.rbEmergencia.TabStop = true;
            this.rbEmergencia.Text = "Codigo de ativação de Emergência";
            this.rbEmergencia.UseVisualStyleBackColor = true;
            //
            // rbCodigo
            //
            this.rbCodigo.AutoSize = true;
            this.rbCodigo.Location = new System.Drawing.Point(7, 31);
            this.rbCodigo.Name = "rbCodigo";
            this.rbCodigo.Size = new System.Drawing.Size(118, 17);
            this.rbCodigo.TabIndex = 0;
            this.rbCodigo.TabStop = true;
            this.rbCodigo.Text = "Codigo de Ativação";
            this.rbCodigo.UseVisualStyleBackColor = true;
            this.rbCodigo.Checked = true;

            //
            // btTrocar
            //
            this.btTrocar.Location = new System.Drawing.Point(593, 222);
            this.btTrocar.Name = "btTrocar";
            this.btTrocar.Size = new System.Drawing.Size(75, 23);
            this.btTrocar.TabIndex = 7;
            this.btTrocar.Text = "Trocar";
            this.btTrocar.UseVisualStyleBackColor = true;
            this.btTrocar.Enabled = false;
            this.btTrocar.Click += new System.EventHandler(this.btTrocar_Click);

            //
            // btLimpar
            //
            this.btLimpar.Location = new System.Drawing.Point(512, 222);
            this.btLimpar.Name = "btLimpar";
            this.btLimpar.Size = new System.Drawing.Size(75, 23);
            this.btLimpar.TabIndex = 8;
            this.btLimpar.Text = "Limpar";
            this.btLimpar.UseVisualStyleBackColor = true;
            this.btLimpar.Click += new System.EventHandler(this.btLimpar_Click);

            // 
            // TabPageTrocarCodigoAtivacao
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(674, 251);

            this.Controls.Add(this.btLimpar);
            this.Controls.Add(this.btTrocar);
            this.Controls.Add(this.gbOpcaoEmergencia);
            this.Controls.Add(this.vldCodAtivacao);
            this.Controls.Add(this.vldNovoCodAtivacao);
            this.Controls.Add(this.vldConfirmNovoCodAtivacao);

            this.Location = new System.Drawing.Point(4, 22);
            this.Name = "TabPageTrocarCodigoAtivacao";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Text = "Trocar Codigo Ativação";

            this.gbOpcaoEmergencia.ResumeLayout(false);
            this.gbOpcaoEmergencia.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
