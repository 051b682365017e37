/*
 * Tests and converts lock option bit flags: bit 1 is tested as read, bit 2 as write, and bit 128
 * marks a lock as non-exclusive. Reflection over the public static fields of ModelLockOption maps
 * flag values to field names and back.
 */
using System;
using System.Reflection;

using Autodesk.Revit.RS.Common.ClientServer.DataContract.Locks;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.Utils
{
	public class ModelLockOptionUtils
	{
		public static bool IsModelLockForWrite(uint lockOption)
		{
			return (lockOption & 2u) == 2u;
		}

		public static bool IsModelLockForRead(uint lockOption)
		{
			return (lockOption & 1u) == 1u;
		}

		public static bool IsModelLockForReadOrWrite(uint lockOption)
		{
			return ((lockOption & 1u) != 0)
				|| ((lockOption & 2u) != 0);
		}

		public static bool IsModelLockExclusive(uint lockOption)
		{
			// A value counts as exclusive when any bit is set and bit 128 is clear. A value of 0
			// is neither exclusive nor non-exclusive.
			return (lockOption != 0) && ((lockOption & 128u) == 0);
		}

		public static bool IsModelLockNonExclusive(uint lockOption)
		{
			return ((lockOption & 128u) != 0);
		}

		public static uint ConvertModelLockOptionToExclusive(uint lockOption)
		{
			if (IsModelLockNonExclusive(lockOption))
			{
				// XOR runs only when bit 128 is set, so it clears that bit; for example, 130
				// becomes 2.
				lockOption = lockOption ^ 128u;
			}
			return lockOption;
		}

		public static uint ConvertModelLockOptionToNonExclusive(uint lockOption)
		{
			if (IsModelLockExclusive(lockOption))
			{
				// This runs only for a nonzero value with bit 128 clear, so XOR sets the bit: 2
				// becomes 130, while 0 stays 0.
				lockOption = lockOption ^ 128u;
			}
			return lockOption;
		}

		/// <summary>
		/// Check if the lock option are totally same
		/// </summary>
		public static bool AreModelLockOptionsEqual(uint leftLockOption, uint rightLockOption)
		{
			return (leftLockOption == rightLockOption);
		}

		/// <summary>
		/// Check if the sub lock option is included in the super lock option
		/// </summary>
		public static bool IsModelLockOptionIncluded(uint subLockOptions, uint superLockOptions)
		{
			// Flipping bit 128 on both values inverts the non-exclusive flag before the subset
			// test. Sub 2 with super 3 gives 130 & 131 = 130, so it is included. Sub 2 with super
			// 131 gives 130 & 3 = 2, which is not 130, so it is not included.
			uint subLockOptionInDetail = subLockOptions ^ 128u;
			uint superLockOptionInDetail = superLockOptions ^ 128u;
			return ((subLockOptionInDetail & superLockOptionInDetail) == subLockOptionInDetail);
		}

		/// <summary>
		/// Convert the integer lock option to an appropriate string for reporting
		/// </summary>
		public static string LockOptionToString(uint lockOption)
		{
			string res = null;
			Type objType = typeof(ModelLockOption);
			FieldInfo[] fis = objType.GetFields(BindingFlags.Public | BindingFlags.Static);
			foreach (FieldInfo fi in fis)
			{
				// Each field value is unboxed as int, so the fields must hold int values. The
				// names of every nonzero flag fully present are joined without separators, and the
				// result is null when none match.
				long lockOptionValue = (int)fi.GetValue(objType);
				if (lockOptionValue != 0 && (lockOption & lockOptionValue) == lockOptionValue)
				{
					res += fi.Name;
				}
			}
			return res;
		}

		/// <summary>
		/// Convert the lock option string to integer
		/// </summary>
		public static uint StringToLockOption(string lockOptionString)
		{
			uint res = 0;
			Type objType = typeof(ModelLockOption);
			FieldInfo[] fis = objType.GetFields(BindingFlags.Public | BindingFlags.Static);
			foreach (FieldInfo fi in fis)
			{
				// Matches field names as case-sensitive substrings, which reverses the joined
				// names from LockOptionToString. A null string throws.
				if (lockOptionString.Contains(fi.Name))
				{
					res |= (uint)(int)fi.GetValue(objType);
				}
			}
			return res;
		}
	}
}
