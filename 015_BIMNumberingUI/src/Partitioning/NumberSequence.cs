using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Linq;
using System.ComponentModel;

using Autodesk.Revit.DB;
using Autodesk.Revit.WPFFramework;

namespace BIM.Numbering.UI.Partitioning
{
  public class NumberSequence : ViewModel, IDataErrorInfo
  {
    /// <summary>
    /// The new start number dependency property. Represents the starting number of a sequence.
    /// </summary>
    public static readonly DependencyProperty NewStartNumberProperty =
      DependencyProperty.Register("NewStartNumber", typeof(string), typeof(NumberSequence));

    /// <summary>
    /// The lowest used number.
    /// </summary>
    public int LowestNumber { get; private set; }

    /// <summary>
    /// The highest used number.
    /// </summary>
    public int HighestNumber { get; private set; }

    /// <summary>
    /// Are there any used numbers?
    /// </summary>
    public bool HasNumbers { get; private set; }

    /// <summary>
    /// Has gaps in the numbering.
    /// </summary>
    public bool HasGaps { get; private set; }

    /// <summary>
    /// Text representation of which numbers are actually used.
    /// </summary>
    public string UsedNumberDetails { get; private set; }

    /// <summary>
    /// The new start number string value.
    /// </summary>
    public string NewStartNumber
    {
      get { return (string) GetValue(NewStartNumberProperty); }
      set { SetValue(NewStartNumberProperty, value); }
    }

    /// <summary>
    /// Converts the new start number value to an integer.
    /// </summary>
    /// <returns>-1 if the value cannot be parsed.</returns>
    public int GetNewStartNumberValue()
    {
      int iNumber = 0;
      if (!int.TryParse(NewStartNumber, out iNumber))
      {
        return -1;
      }
      else
      {
        return iNumber;
      }
    }

    /// <summary>
    /// Sets a collection of integer ranges representing the used numbers.
    /// </summary>
    /// <param name="usedNumberRanges">Used numbers.</param>
    public void SetNumbers(IEnumerable<IntegerRange> usedNumberRanges)
    {
      if (usedNumberRanges != null && usedNumberRanges.Any())
      {
        LowestNumber = usedNumberRanges.Min(x => x.Low);
        HighestNumber = usedNumberRanges.Max(x => x.High);
        NewStartNumber = LowestNumber.ToString();
        HasGaps = usedNumberRanges.Count() > 1;
        HasNumbers = usedNumberRanges.Count() > 0;

        UsedNumberDetails = string.Empty;
        NumberPaddingConverter converter = new NumberPaddingConverter();
        foreach( IntegerRange unr in usedNumberRanges)
        {
          if( !string.IsNullOrEmpty( UsedNumberDetails))
          {
            UsedNumberDetails += ", ";
          }
          UsedNumberDetails += string.Format( "{0}-{1}", converter.Convert(unr.Low, typeof(string), null, null), converter.Convert(unr.High, typeof(string), null, null));
        }
      }
      else
      {
        HasNumbers = false;
      }
   } 

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      this.UpdateDirtyFlag();

      base.OnPropertyChanged(e);
    }

    private void UpdateDirtyFlag()
    {
      IsDirty = ( HasNumbers && GetNewStartNumberValue() != LowestNumber);
    }

    #region IDataErrorInfo implementation

    public string Error
    {
      get { throw new NotImplementedException(); }
    }

    public string this[string columnName]
    {
      get
      {
        string error = null;

        if (columnName == NewStartNumberProperty.Name && HasNumbers)
        {
          int iValue = GetNewStartNumberValue();
          if (iValue < 1 || iValue > NumberingSchema.MaximumStartingNumber)
          {
            error = string.Format(Properties.Resources.String_EnterANumberInRange, 1, NumberingSchema.MaximumStartingNumber);
          }
        }

        return error;
      }
    }

    #endregion IDataErrorInfo implementation
  }
}
