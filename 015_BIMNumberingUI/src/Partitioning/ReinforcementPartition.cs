using System;
using System.Windows;
using System.ComponentModel;

using Autodesk.Revit.DB;
using Autodesk.Revit.WPFFramework;

namespace BIM.Numbering.UI.Partitioning
{
  public class ReinforcementPartition : ViewModel, IDataErrorInfo
  {
    /// <summary>
    /// The new name dependency property.
    /// </summary>
    public static readonly DependencyProperty NewNameProperty =
      DependencyProperty.Register("NewName", typeof(string), typeof(ReinforcementPartition));

    /// <summary>
    /// Indicicates whether the new name is different than the current name.
    /// </summary>
    public static readonly DependencyProperty IsNewNameDifferentProperty =
      DependencyProperty.Register("IsNewNameDifferent", typeof(bool), typeof( ReinforcementPartition ) );

    /// <summary>
    /// The is closing gaps dependency property.  Represents whether or not this sequence should be contiguous.
    /// </summary>
    public static readonly DependencyProperty IsClosingGapsProperty =
      DependencyProperty.Register("IsClosingGaps", typeof(bool), typeof(ReinforcementPartition), new PropertyMetadata(false));

    /// <summary>
    /// The name.
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    /// The new name.  This value will not change the data in the database until the user commits all changes.
    /// </summary>
    public string NewName
    {
      get { return ( string ) GetValue( NewNameProperty ); }
      set { SetValue( NewNameProperty, value ); }
    }

    /// <summary>
    /// Indicates whether the new name value is different from the current name.
    /// </summary>
    public bool IsNewNameDifferent
    {
      get { return (bool) GetValue(IsNewNameDifferentProperty); }
      private set { SetValue(IsNewNameDifferentProperty, value); }
    }

    /// <summary>
    /// Indicates if this numbering sequence has any gaps.
    /// </summary>
    public bool HasGaps
    {
      get
      {
        return Rebar.HasGaps || Fabric.HasGaps;
      }
    }

    /// <summary>
    /// Indicicates if this numbering sequence should close its gaps.
    /// </summary>
    public bool IsClosingGaps
    {
      get { return (bool) GetValue(IsClosingGapsProperty); }
      set { SetValue(IsClosingGapsProperty, value); }
    }

    /// <summary>
    /// Event fired when whether or not this sequence should close gaps changes.
    /// </summary>
    public event EventHandler IsClosingGapsChanged;

    /// <summary>
    /// The rebar number sequence.
    /// </summary>
    public NumberSequence Rebar { get; private set; }

    /// <summary>
    /// The fabric number sequence.
    /// </summary>
    public NumberSequence Fabric { get; private set; }

    public ReinforcementPartition( string name)
    {
      this.Name = name;
      this.NewName = name;
      Rebar = new NumberSequence();
      Rebar.IsDirtyChanged += ( s, e ) => { UpdateDirtyFlag(); };
      Fabric = new NumberSequence();
      Fabric.IsDirtyChanged += (s, e) => { UpdateDirtyFlag(); };
    }

    /// <summary>
    /// Update dirty flag.
    /// </summary>
    private void UpdateDirtyFlag()
    {
      // wait until we initialize the rebar and fabric numbers before we start updating the dirty flag.
      if( this.Rebar != null && this.Fabric != null )
      {
        IsDirty = this.Rebar.IsDirty || this.Fabric.IsDirty || IsClosingGaps || !Name.Equals(NewName);
      }
    }

    /// <summary>
    /// Update internal state when property changes.  Update the dirty cache if a property we are interested
    /// in has changed.
    /// </summary>
    /// <param name="e">Property changed event arguments</param>
    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
      if (e.Property == ReinforcementPartition.IsClosingGapsProperty )
      {
        if (e.OldValue != e.NewValue)
        {
          if (this.IsClosingGapsChanged != null)
          {
            this.IsClosingGapsChanged(this, null);
          }
        }
      }

      if (e.Property == NewNameProperty)
      {
        var oldName = Name == null ? string.Empty : Name;
        var newName = e.NewValue == null ? string.Empty : ((string) e.NewValue).Trim();

        IsNewNameDifferent = !oldName.Equals(newName);
      }

      this.UpdateDirtyFlag();

      base.OnPropertyChanged(e);
    }

    #region IDataErrorInfo implementation.

    public string Error
    {
      get { throw new NotImplementedException(); }
    }

    public string this[string columnName]
    {
      get
      {
        string error = null;

        if( columnName == NewNameProperty.Name )
        {
          string validError = null;
          if ( !NumberingSchema.IsValidPartitionName(NewName.Trim(), out validError))
          {
            error = validError;
          }
        }

        return error;
      }
    }

    #endregion IDataErrorInfo implementation.
  }
}
