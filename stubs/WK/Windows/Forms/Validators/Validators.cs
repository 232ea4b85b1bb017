// Stand-in do framework WK do fabricante (que não pode ser obtido): a validação dos campos de
// um formulário. Ver README.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace WK.Windows.Forms.Validators
{
	public abstract class BaseValidator : Component
	{
		public BaseValidator()
		{
			this.Enabled = true;
		}

		public Control ControlToValidate { get; set; }

		/// <summary>
		/// O próprio validador avisa o usuário; o FormValidator não mostra a mensagem.
		/// </summary>
		public bool CustomMessage { get; set; }

		public bool Enabled { get; set; }

		public string ErrorMessage { get; set; }

		public abstract bool Validate();
	}

	/// <summary>
	/// O controle precisa ter texto.
	/// </summary>
	public class RequiredFieldValidator : BaseValidator
	{
		public override bool Validate()
		{
			return this.ControlToValidate.Text.Trim().Length > 0;
		}
	}

	public delegate void CustomValidationEventHandler(object sender, CustomValidationEventArgs e);

	public class CustomValidationEventArgs : EventArgs
	{
		public CustomValidationEventArgs(string errorMessage)
		{
			this.IsValid = true;
			this.ErrorMessage = errorMessage;
		}

		public bool IsValid { get; set; }

		public string ErrorMessage { get; set; }
	}

	/// <summary>
	/// A validação é feita por quem trata CustomValidation.
	/// </summary>
	public class CustomValidator : BaseValidator
	{
		public event CustomValidationEventHandler CustomValidation;

		public override bool Validate()
		{
			CustomValidationEventArgs e = new CustomValidationEventArgs(this.ErrorMessage);
			if (this.CustomValidation != null)
				this.CustomValidation(this, e);
			this.ErrorMessage = e.ErrorMessage;
			return e.IsValid;
		}
	}

	public class FormValidator : Component
	{
		public FormValidator()
		{
			this.Validators = new List<BaseValidator>();
		}

		public List<BaseValidator> Validators { get; private set; }

		/// <summary>
		/// Executa os validadores; no primeiro que falha mostra a sua mensagem, põe o foco no seu controle e dá false.
		/// </summary>
		public bool IsValid
		{
			get
			{
				foreach (BaseValidator validador in this.Validators)
				{
					if (!validador.Enabled || validador.Validate())
						continue;
					if (!validador.CustomMessage)
						MessageBox.Show(validador.ErrorMessage, WinApp.Current != null ? WinApp.Current.Nome : string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					if (validador.ControlToValidate != null)
						validador.ControlToValidate.Focus();
					return false;
				}
				return true;
			}
		}
	}
}
