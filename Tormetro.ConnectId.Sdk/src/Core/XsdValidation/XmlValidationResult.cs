/*
 * The outcome of an XSD check, built only through Success, which sets IsValid true with an empty
 * list, or Failure, which keeps the given list as is. ToString gives "True" or "False".
 */
using System.Collections.Generic;

namespace Tormetro.ConnectId.Sdk.Core.XsdValidation
{
	public class XmlValidationResult
	{
		public bool IsValid { get; private set; }

		public List<XmlValidationError> ValidationFailures { get; private set; }

		private XmlValidationResult()
		{
		}

		public static XmlValidationResult Success()
		{
			return new XmlValidationResult
			{
				IsValid = true,
				ValidationFailures = new List<XmlValidationError>()
			};
		}

		public static XmlValidationResult Failure(List<XmlValidationError> exceptions)
		{
			return new XmlValidationResult
			{
				IsValid = false,
				ValidationFailures = exceptions
			};
		}

		public override string ToString()
		{
			return IsValid.ToString();
		}
	}
}
