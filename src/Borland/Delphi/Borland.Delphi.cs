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
			/// <summary>
			/// Single shared instance, created once in the static constructor.
			/// </summary>
			public static EConvertError.EConvertErrorClass Instance;

			/// <summary>
			/// These three overloads mirror the three public constructors one for one; each returns
			/// a new, distinct exception as object.
			/// </summary>
			public virtual object NewInstance()
			{
				object result = null;
				result = new EConvertError();
				return result;
			}

			public virtual object NewInstance(
			string message)
			{
				object result = null;
				result = new EConvertError(message);
				return result;
			}

			public virtual object NewInstance(
			string message,
			System.Exception innerException)
			{
				object result = null;
				result = new EConvertError(message, innerException);
				return result;
			}

			public EConvertErrorClass()
				: base()
			{
				// Records the exact type this helper builds, so the handle always names
				// EConvertError whichever overload is used.
				FInstanceTypeHandle = typeof(EConvertError).TypeHandle;
			}

			static EConvertErrorClass()
			{
				Instance = new EConvertError.EConvertErrorClass();
				// Runs EConvertError's static constructor up front, which in turn forces the
				// Borland.Delphi.Units.System unit's class constructor to run first.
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
			// Ensures the System unit is initialized before any EConvertError is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}

	[TAlias(typeof(TDateTime))]
	public class TDate : TUniqueTypeModifier
	{
		public static System.Type GetImplType()
		{
			System.Type result = null;
			// TDate adds no storage of its own; its implementation type is TDateTime, matching the
			// TAlias attribute.
			result = typeof(TDateTime);
			return result;
		}

		public TDate()
			: base()
		{
		}
	}

	[TAlias(typeof(TDateTime))]
	public class TTime : TUniqueTypeModifier
	{
		public static System.Type GetImplType()
		{
			System.Type result = null;
			// Same as TDate: the implementation type is TDateTime.
			result = typeof(TDateTime);
			return result;
		}

		public TTime()
			: base()
		{
		}
	}
}
