using System;
using System.ComponentModel;
using System.Windows.Forms;
using ActivationSoftware.Sessao;
using ActivationSoftware.Utils;
using ActivationSoftware.Components;

namespace ActivationSoftware.Telas
{
	partial class TabPageConsultarSessao
    	 {
        	/// <summary>
    		/// Designer variable used to keep track of non-visual components.
    		/// </summary>
   		private System.ComponentModel.IContainer components = null;
		/// <summary>
        /// Disposes resources used by the control.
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
		
		void InitializeComponent()
		{
            this.vldCodAtivacao = new ValidatorComponent();
            this.btConsultar = new System.Windows.Forms.Button();
            this.btClear = new System.Windows.Forms.Button();
            this.clbSessions = new CheckedListBox();
            this.lblNumberSession = new Label();
            this.tbNumberSession = new TextBox();
            this.SuspendLayout();

            this.vldCodAtivacao.Location = new System.Drawing.Point(21, 22);
            this.vldCodAtivacao.LabelText = "Código de Ativação";
            this.vldCodAtivacao.addValidation(new ValidatorComponent.Validator(Validation.validateCodAtivacao));
            this.vldCodAtivacao.ToolTipText = "Código de Ativação Inválido";
            this.vldCodAtivacao.TextChangedCallback = new ValidatorComponent.OnTextChangedCallback(this.vldTextChanged);
            this.vldCodAtivacao.clear();
            // 
            // btConsultar
            // 
            this.btConsultar.Location = new System.Drawing.Point(593, 222);
            this.btConsultar.Name = "btConsultar";
            this.btConsultar.Size = new System.Drawing.Size(75, 23);
            this.btConsultar.TabIndex = 3;
            this.btConsultar.Text = "Consultar";
            this.btConsultar.Enabled = false;
            this.btConsultar.UseVisualStyleBackColor = true;
            this.btConsultar.Click += new EventHandler(btConsultar_Click);
            // 
            // btClear
            // 
            this.btClear.Location = new System.Drawing.Point(512, 222);
            this.btClear.Name = "btClear";
            this.btClear.Size = new System.Drawing.Size(75, 23);
            this.btClear.TabIndex = 11;
            this.btClear.Text = "Limpar";
            this.btClear.Click += new System.EventHandler(this.btClear_Click);
            this.btClear.UseVisualStyleBackColor = true;

            this.clbSessions.Location = new System.Drawing.Point(280, 21);
            this.clbSessions.Name = "clbSessions";
            this.clbSessions.MultiColumn = false;
            this.clbSessions.Size = new System.Drawing.Size(350, 100);
            this.clbSessions.Click += new EventHandler(clbSessions_Click);
            this.updateSessions();

            this.lblNumberSession.AutoSize = true;
            this.lblNumberSession.Location = new System.Drawing.Point(21,66);
            this.lblNumberSession.Name = "lblNumberSession";
            this.lblNumberSession.Size = new System.Drawing.Size(20,13);
            this.lblNumberSession.Text = "Número de Sessão";
            this.lblNumberSession.Enabled = true;
            
            this.tbNumberSession.Location = new System.Drawing.Point(21,83);
            this.tbNumberSession.Name = "tbNumberSession";
            this.tbNumberSession.Size = new System.Drawing.Size(160,20);
            this.tbNumberSession.TabIndex = 2;
            this.tbNumberSession.Enabled = true;

            this.Controls.Add(this.btConsultar);
            this.Controls.Add(this.btClear);
            this.Controls.Add(this.vldCodAtivacao);
            this.Controls.Add(this.clbSessions);
            this.Controls.Add(this.lblNumberSession);
            this.Controls.Add(this.tbNumberSession);
            this.Size = new System.Drawing.Size(677, 251);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private ValidatorComponent vldCodAtivacao;
        private System.Windows.Forms.Button btConsultar;
        private System.Windows.Forms.Button btClear;
        private CheckedListBox clbSessions;
        private Label lblNumberSession;
        private TextBox tbNumberSession;
	}
}
