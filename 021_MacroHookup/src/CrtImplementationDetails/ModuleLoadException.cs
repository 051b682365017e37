using System;
using System.Runtime.Serialization;
using System.Security;

namespace CrtImplementationDetails
{
    /// <summary>
	/// Indicates the C++ module specified could not be loaded.
	/// </summary>
	[Serializable]
	class ModuleLoadException : Exception
	{
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		// Constructors.

		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Public constructor that allows the user to specify the exception's message as well as an inner exception.
		/// </summary>
		/// <param name="message">The exception's message.</param>
		/// <param name="innerException">The inner exception.</param>
		public ModuleLoadException(String message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Public constructor that allows the user to specify the exception's message.
		/// </summary>
		/// <param name="message">The exception's message.</param>
		public ModuleLoadException(String message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// Indicates the C++ module specified could not be loaded.
	/// </summary>
	[Serializable]
	class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		private Exception nestedException;

		// Constructors.
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			NestedException = (Exception) info.GetValue("NestedException", typeof(Exception));
		}

		/// <summary>
		/// Public constructor that allows the user to specify the exception's message as well as an inner exception.
		/// </summary>
		/// <param name="message">The exception's message.</param>
		/// <param name="innerException">The inner exception.</param>
		/// <param name="nestedException">The nested exception.</param>
		public ModuleLoadExceptionHandlerException(String message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		// Public properties.
		public Exception NestedException
		{
			get { return nestedException; }
			set { nestedException = value; }
		}

		// Public methods.
		public override string ToString()
		{
			string strInnerException;
			string strNestedException;
			Object[] args;
			String ret;

			if (InnerException != null)
			{
				strInnerException = InnerException.ToString();
			}
			else
			{
				strInnerException = String.Empty;
			}

			if (NestedException != null)
			{
				strNestedException = NestedException.ToString();
			}
			else
			{
				strNestedException = String.Empty;
			}
			args = new Object[] { GetType(), Message != null ? Message : String.Empty, strInnerException != null ? strInnerException : String.Empty, strNestedException != null ? strNestedException : String.Empty };
			ret = String.Format(ModuleLoadExceptionHandlerException.formatString, args);

			return ret;
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("NestedException", NestedException, typeof(Exception));
		}
	}
}
