using System;

namespace Calnevel.Helpers
{
	/// <summary>
	/// A Java-friendly holding class around .NET objects.
	/// </summary>
	public class JavaHolder : Java.Lang.Object {

		/// <summary>
		/// The wrapped .NET object.
		/// </summary>
		public readonly object Instance;

		/// <summary>
		/// Initializes a new instance of the <see cref="JavaHolder"/> class.
		/// </summary>
		/// <param name="instance">Instance.</param>
		public JavaHolder(object instance)
		{
			Instance = instance;
		}
	}

	public static class ObjectExtensions
	{
		public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
		{
			if (value == null)
				return default(TObject);

			// Only JavaHolder carries a .NET instance, so any other Java object throws here.
			if (!(value is JavaHolder))
				throw new InvalidOperationException("Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");

			try
			{
				return (TObject) ((JavaHolder)value).Instance;
			}
			finally
			{
				// The wrapper is disposed after unwrapping, so each JavaHolder can be converted
				// back only once.
				value.Dispose();
			}
		}

		public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
		{
			// Null references map to a null Java object. Value types are always wrapped, even when
			// they hold their default.
			if (Object.Equals(value, default(TObject)) && !typeof(TObject).IsValueType)
				return null;

			var ret = new JavaHolder(value);

			return ret;
		}
	}
}
