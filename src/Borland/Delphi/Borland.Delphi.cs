/*
 * Defines a conversion-error exception with a nested metaclass object that builds it, plus two
 * date/time marker types that both resolve to TDateTime. The nested class's static constructor
 * creates the shared Instance and then runs EConvertError's static constructor, which runs the
 * class constructor of Borland.Delphi.Units.System.
 */
namespace Borland.Delphi
{
	using sys = System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using System.Runtime.CompilerServices;
	[TUnitName("Borland.Delphi.System")]
	public class EConvertError : System.Exception
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class EConvertErrorClass : TClass
		{
			public static EConvertError.EConvertErrorClass Instance;

			public virtual object NewInstance()
			{
				return new EConvertError();
			}

			public virtual object NewInstance(
			string message)
			{
				return new EConvertError(message);
			}

			public virtual object NewInstance(
			string message,
			System.Exception innerException)
			{
				return new EConvertError(message, innerException);
			}

			public EConvertErrorClass()
				: base()
			{
				// Ties this metaclass object to EConvertError's runtime type handle, the same type
				// every NewInstance overload creates.
				FInstanceTypeHandle = typeof(EConvertError).TypeHandle;
			}

			static EConvertErrorClass()
			{
				Instance = new EConvertError.EConvertErrorClass();
				// Because of this call, the first use of Instance also initializes the System unit
				// through EConvertError's static constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EConvertError).TypeHandle);
			}
		}

		public EConvertError()
			: base()
		{
		}

		public EConvertError(
		string message)
			: base(message)
		{
		}

		public EConvertError(
		string message,
		System.Exception innerException)
			: base(message, innerException)
		{
		}

		static EConvertError()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}

	[TAlias(typeof(TDateTime))]
	public class TDate : TUniqueTypeModifier
	{
		/// <summary>
		/// Returns the same type named in the TAlias attribute above.
		/// </summary>
		public static System.Type GetImplType()
		{
			return typeof(TDateTime);
		}

		public TDate()
			: base()
		{
		}
	}

	[TAlias(typeof(TDateTime))]
	public class TTime : TUniqueTypeModifier
	{
		/// <summary>
		/// Like TDate, resolves to TDateTime, so the two markers differ only by name.
		/// </summary>
		public static System.Type GetImplType()
		{
			return typeof(TDateTime);
		}

		public TTime()
			: base()
		{
		}
	}
}
