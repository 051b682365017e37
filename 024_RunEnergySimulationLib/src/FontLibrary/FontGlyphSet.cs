using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections;

namespace FontLibrary
{
	/// <summary>
	/// Set of Unicode glyps available in a font.
	/// </summary>
	/// <remarks>
	/// A font contains many glyphs, but in some applications you
	/// really want to know which of the 65536 Unicode character values
	/// have glyphs and which don't. For instance, if you're rendering
	/// text into a regular GDI+ font that does not have a character,
	/// that character may be replaced with a question mark or absent
	/// altogether. GDI+ provides no warning nor for the resulting
	/// string nor for a Graphics.MeasureString operation that precedes
	/// the actual drawing.
	/// <para>It is useful to know what characters you must prepare
	/// for a font to represent. You may want to prepare a font
	/// with those glyphs and no others. Or you may want to 
	/// simply perform replacements and/or removals of glyphs
	/// missing from the font.</para>
	/// <para>This class lets you ask what Unicode code points
	/// are actually supported in a font. To create this set
	/// from an Unicode font, use the constructor that
	/// takes a System.Drawing.Font object as its argument.</para>
	/// <para>If you want an Unicode font with all possible glyphs,
	/// then it's easy; just create a font from Arial Unicode MS.</para>
	/// <para>But if you're trying to prepare a portable exchange object,
	/// you wouldn't want the overhead of having a whole font
	/// with all possible glyphs, and accompanying licensing issues.
	/// You can still get the glyphset of a font by creating a font
	/// of that name, and using the glyphset constructor with a
	/// font argument.</para>
	/// </remarks>
	public class FontGlyphSet
	{
		private const int ushortSize = 2;
		private const int uintSize = 4;
		private const uint GS_8BIT_INDICES = 1;

		/// <summary>
		/// Create a glyphset from a font. The result specifies
		/// the exact set of glyphs available in that font.
		/// </summary>
		/// <param name="font">Font object from which the glyphset
		/// is created.</param>
		public FontGlyphSet(Font font)
		{
			int structSize;
			uint n;

			IntPtr gcpresult=IntPtr.Zero; // Pointer to GLYPHSET
			IntPtr hdc=IntPtr.Zero; // Device context
			Graphics g=null; // New graphics object.
			IntPtr hgdiobj = HGDI_ERROR; // Result of SelectObject
			IntPtr hFont = HGDI_ERROR; // Handle to font


			try
			{
				g = Graphics.FromHwnd(IntPtr.Zero);
				hdc = g.GetHdc();
				hFont = font.ToHfont();
				hgdiobj = SelectObject(hdc, hFont);
				if (hgdiobj == HGDI_ERROR)
					throw new Exception("Unexpected failure of SelectObject.");

				// Allocate memory for the GLYPHSET struct.
				// The GLYPHSET structure ends in a variable-length
				// array, so it is read from unmanaged memory by hand.
				size = GetFontUnicodeRanges(hdc, IntPtr.Zero);
				if (size == 0)
					throw new Exception("Unexpected failure of GetFontUnicodeRanges.");

				gcpresult = Marshal.AllocHGlobal((int)size);
				if (GetFontUnicodeRanges(hdc, gcpresult) == 0)
					throw new Exception("Unexpected failure of GetFontUnicodeRanges.");

				structSize = uintSize;

				flags = (uint)Marshal.ReadInt32(gcpresult, structSize);
				structSize += uintSize;

				codePointCount = (uint)Marshal.ReadInt32(gcpresult, structSize);
				structSize += uintSize;

				n = (uint)Marshal.ReadInt32(gcpresult, structSize);
				structSize += uintSize;

				ranges = new FontRange[n];
				for (uint ii = 0; ii < n; ++ii)
				{
					// Read each range of the GLYPHSET.
					ushort first = (ushort)Marshal.ReadInt16(gcpresult, structSize);
					structSize += Marshal.SizeOf(typeof(ushort));
					ushort count = (ushort)Marshal.ReadInt16(gcpresult, structSize);
					structSize += Marshal.SizeOf(typeof(ushort));
					ranges[ii] = new FontRange(first, count);
				}
			}
			finally
			{
				// Release memory allocated for GLYPHSET struct.
				if (gcpresult != IntPtr.Zero)
					Marshal.FreeHGlobal(gcpresult);

				// Restore the object previously selected in hdc.
				if (hgdiobj != HGDI_ERROR)
					SelectObject(hdc, hgdiobj);

				// Delete the GDI font handle created from the font.
				if (hFont != HGDI_ERROR)
					DeleteObject(hFont);

				if (g != null)
				{
					// Release device context.
					if (hdc != IntPtr.Zero)
						g.ReleaseHdc(hdc);

					g.Dispose();
				}
			}
		}

		/// <summary>
		/// Number of code points in this glyphset.
		/// </summary>
		/// <remarks>
		/// This is redundant with the ranges; the sum of
		/// the counts of each range must not exceed codePointCount.
		/// </remarks>
		public uint CodePointCount
		{
			get
			{
				return codePointCount;
			}
		}

		/// <summary>
		/// Flags returned by GetGlyphSetFontUnicodeRanges.
		/// </summary>
		public uint Flags
		{
			get
			{
				return flags;
			}
		}
		
		/// <summary>
		/// Whether or not this glyph set has 8 bit indices.
		/// </summary>
		public bool Is8BitIndices
		{
			get
			{
				return ( flags & GS_8BIT_INDICES ) != 0;
			}
		}

		/// <summary>
		/// Enter true if you want to be able to use the
		/// "Fast Contains" routines. These are members
		/// of this class that let you quickly replace,
		/// remove, or inspect a Unicode string, replacing
		/// Unicode code points with the replacement
		/// character if they aren't present in the
		/// glyph set, or removing code points from the
		/// string altogether if they aren't present
		/// in the glyph set.
		/// </summary>
		/// <remarks>
		/// By default, this property is false.
		/// <para>
		/// In order to allow fast contains routines, each code point
		/// in a range must be added to a special "lookup table" in
		/// this class. Since this is 65536 entries, it takes twice
		/// as long to remove absent characters than to remove
		/// present ones. The result is insignificant, but if
		/// you really need to rapidly process hundreds of strings
		/// per second, it might matter.
		/// </para>
		/// <para>
		/// If this property is set to false, any lookup table
		/// attached to this object is destroyed (memory freed)
		/// and the ...FastContains() routines are disabled.
		/// The ...FastContains() routines are Contains(), RemoveAbsent(),
		/// and ReplaceAbsent().
		/// </para>
		/// <para>
		/// If this property is set to true, the lookup table
		/// is created and each character in the ranges is added
		/// to the lookup table, and the ...FastContains() routines
		/// are enabled.
		/// </para>
		/// </remarks>
		public bool IsFastContains
		{
			get
			{
				return lookupTable != null;
			}
			set
			{
				if ( lookupTable != null == value )
					return; // desired value already set

				if ( !value )
				{
					// Delete lookup table.
					lookupTable = null;
				}
				else
				{
					// Create lookup table.
					if ( ranges == null )
						return; // font has no code points to check for.

					// There will be 65536 entries in the table, one
					// for each possible code point.
					lookupTable = new BitArray(65536);

					FontRange range;
					int end;
					int end2;

					// For each range in the font...
					foreach(FontRange tempRange in ranges)
					{
						range = (FontRange) tempRange;

						// Iterate through each character in the range...
						end = (int)range.End;
						for ( end2=range.First; end2<end; ++end2 )
						{
							// Set a bit in a lookup array if it's present in the font.
							// The Contains() routine will then use the lookup array
							// instead of the alternative way of checking ranges.
							// This increases memory size but is faster.
							lookupTable[end2] = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Number of ranges returned by GetGlyphSetFontUnicodeRanges.
		/// </summary>
		public uint RangeCount
		{
			get
			{
				if(ranges != null)
					return (uint)ranges.Length;

				return 0;
			}
		}

		/// <summary>
		/// Array of FontRange objects. Same as ranges returned
		/// by GetGlyphSetFontUnicodeRanges.
		/// </summary>
		public FontRange[] Ranges
		{
			get
			{
				return ranges;
			}
		}

		/// <summary>
		/// Size of memory allocated by GetGlyphSetFontUnicodeRanges.
		/// </summary>
		public uint Size
		{
			get
			{
				return size;
			}
		}
		
		/// <summary>
		/// Test whether the character value (or Unicode glyph)
		/// is contained within this glyph set.
		/// </summary>
		/// <param name="charValue">Unicode character.</param>
		/// <returns>True if there is a glyph for that Unicode
		/// character, false otherwise.</returns>
		public bool Contains(char charValue)
		{
			if ( lookupTable != null )
				return lookupTable[charValue];

			if ( ranges != null )
			{
				ushort uscv = charValue;
				foreach ( FontRange r in ranges )
				{
					if ( r.Contains(uscv) )
						return true;
				}
			}
			return false;
			
		}

		/// <summary>
		/// Create C# string with all absent glyphs removed.
		/// </summary>
		/// <param name="inText">C# string to evaluate.</param>
		/// <returns>C# string with all characters, for which
		/// glyphs are absent, removed.</returns>
		public string RemoveAbsent(string inText)
		{
			// Allocate memory for the output string.
			// This is the maximum size possible. If we don't need all
			// that memory, we will chop it later when we go make a
			// new string out of it.
			int length = inText.Length;
			char[] cs = new char[length];

			int outIndex = 0;
			for ( int inIndex=0; inIndex<length; ++inIndex )
			{
				// Get character from input string.
				char c = inText[inIndex];

				// Check for existence of glyph.
				if ( Contains(c) )
				{
					cs[outIndex++] = c;
				}
			}

			return new string(cs, 0, outIndex);
		}

		/// <summary>
		/// Create array of just the characters in input array
		/// present in the glyph set.
		/// </summary>
		/// <param name="inText">Array of Unicode code points.</param>
		/// <param name="inStart">Offset within input array of first character to evaluate.</param>
		/// <param name="inLength">Number of characters within input array to evaluate.</param>
		/// <param name="outText">Array in which filtered text will be placed.</param>
		/// <param name="outStart">Index within output array where first character will be placed.</param>
		/// <returns>Number of characters placed in output array.</returns>
		public int RemoveAbsent(char[] inText, int inStart, int inLength, char[] outText, int outStart)
		{
			int found = 0;
			int ii;

			for ( ii=0; ii<inLength; ++ii )
			{
				char c = inText[inStart+ii];

				// Check for existence of glyph.
				if ( Contains(c) )
					outText[outStart+found++] = c;
			}

			return found;
		}

		/// <summary>
		/// Replace absent glyphs in string with argument.
		/// </summary>
		/// <param name="inText">C# string to evaluate.</param>
		/// <param name="replacement">Character to replace absent glyphs with.</param>
		/// <returns>C# string with missing glyphs replaced with argument.</returns>
		public string ReplaceAbsent(string inText, char replacement)
		{
			// Allocate memory for the output string.
			// This is the maximum size possible. If we don't need all
			// that memory, we will chop it later when we go make a
			// new string out of it.
			int length = inText.Length;
			char[] cs = new char[length];

			int outIndex = 0;
			for ( int inIndex=0; inIndex<length; ++inIndex )
			{
				// Get character from input string.
				char c = inText[inIndex];
                if (c >= 0xdc00 && c <= 0xdfff)
                    continue;

				// Check for existence of glyph.
				if ( ! Contains(c) )
					c = replacement;

				cs[outIndex++] = c;
			}

			return new string(cs, 0, outIndex);
		}

		/// <summary>
		/// Create copy of input array where absent glyphs are replaced.
		/// </summary>
		/// <param name="inText">Array of Unicode code points.</param>
		/// <param name="inStart">Offset within input array of first character to evaluate.</param>
		/// <param name="inLength">Number of characters within input array to evaluate.</param>
		/// <param name="outText">Array in which filtered text will be placed.</param>
		/// <param name="outStart">Index within output array where first character will be placed.</param>
		/// <param name="replacement">Character to use in place of absent characters.</param>
		/// <returns>Number of characters placed in output array.</returns>
		public int ReplaceAbsent(char[] inText, int inStart, int inLength, char[] outText, int outStart, char replacement)
		{
			int found = 0;
			int ii;

			for ( ii=0; ii<inLength; ++ii )
			{
				char c = inText[inStart+ii];
                if (c >= 0xdc00 && c <= 0xdfff)
                    continue;

				// Check for existence of glyph.
				if ( ! Contains(c) )
					c = replacement;

				outText[outStart+found++] = c;
			}

			return found;
		}

		[DllImport("gdi32.dll")]
		private static extern uint GetFontUnicodeRanges(IntPtr hdc, IntPtr lpgs);

		[DllImport("gdi32.dll")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32.dll")]
		private static extern bool DeleteObject(IntPtr hObject);
		static readonly IntPtr HGDI_ERROR = new IntPtr(-1);

		uint flags;

		uint codePointCount;

		BitArray lookupTable;

		FontRange[] ranges;

		uint size;
	}

	/// <summary>
	/// FontRange objects list unicode ranges that
	/// are contained in a FontGlyphSet.
	/// </summary>
	public class FontRange
	{
		/// <summary>
		/// Construct a FontRange object. Normally you don't do
		/// this; they are created within FontGlyphSet.
		/// </summary>
		/// <param name="first">First unicode character value in an
		/// unbroken sequence of glyphs.</param>
		/// <param name="count">Number of glyps present in the range.</param>
		public FontRange(ushort first, ushort count)
		{
			this.first = first;
			this.end = first + (uint)count;
		}

		/// <summary>
		/// Number of unicode values present in this range.
		/// </summary>
		public ushort Count
		{
			get
			{
				return (ushort) ( end - first );
			}
		}

		/// <summary>
		/// Code that is one greater than last Unicode character value
		/// present in this range. If you wanted to loop over the
		/// characters in this range, you could do for (c=First; c&lt;End; ++c).
		/// </summary>
		public uint End
		{
			get
			{
				return end;
			}
		}

		/// <summary>
		/// Lowest unicode value present in this range.
		/// </summary>
		public ushort First
		{
			get
			{
				return this.first;
			}
		}

		/// <summary>
		/// Highest unicode value present in this range.
		/// </summary>
		public ushort Last
		{
			get
			{
				return (ushort)( end - 1 );
			}
		}
		
		/// <summary>
		/// Test whether a font contains a glyph for
		/// the specified unicode code point.
		/// </summary>
		/// <param name="codePoint">Unicode code point.</param>
		/// <returns>True if the font has glyph for the given
		/// code point, false otherwise.</returns>
		public bool Contains(ushort codePoint)
		{
			return codePoint >= this.first && codePoint < this.end;
		}

		/// <summary>
		/// Beginning of this range.
		/// </summary>
		ushort first;

		/// <summary>
		/// End of this range (one past actual end).
		/// This is a uint so it can contain 0x10000, too,
		/// otherwise a loop from 0 to a Last + 1 would
		/// not succeed if the Unicode font had glyphs for
		/// U+0000 and U+ffff.
		/// </summary>
		uint end;
	}
}
