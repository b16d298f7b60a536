/*
 * Application-specific exception derived from ApplicationException; its four constructors only
 * pass their arguments to the base class, and the protected one lets the runtime rebuild the
 * exception from serialized data.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters;
using System.Security;
using System.Security.Permissions;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace RemoteDeskTop {
	public class ZeroDataException : ApplicationException {
		public ZeroDataException() 
			: base () {
		}

		public ZeroDataException(String message) 
			: base (message)  {
		}
		
		protected ZeroDataException(SerializationInfo info, StreamingContext context) 
			: base (info, context) {
		}

		public ZeroDataException(String message, Exception innerException) 
			: base (message, innerException) {
		}
	}
}
