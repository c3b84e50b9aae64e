/*
 * Wraps one validation message and compares by its text. Two errors with the same message are
 * equal and hash alike, and a null message hashes to 0.
 */
using System;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	[Serializable]
	public class XmlValidationError
	{
		public string Message { get; }

		public XmlValidationError(string message)
		{
			Message = message;
		}

		public override string ToString()
		{
			return Message;
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as XmlValidationError);
		}

		public override int GetHashCode()
		{
			return Message?.GetHashCode() ?? 0;
		}

		private bool Equals(XmlValidationError other)
		{
			if (other == null)
			{
				return false;
			}

			return Message == other.Message;
		}
	}
}
