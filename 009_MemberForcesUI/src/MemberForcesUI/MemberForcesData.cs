/*
 * Per-member structural forces are merged into one editable view, and edits are written back per
 * component. Releases holds three release flags, which XYZStatus turns into a Single or Released
 * status per axis. MemberForces extends the Revit type with force and moment statuses. Its +
 * operator folds members together, marking components that differ as Multiple. updateModified
 * copies an edited value back only where a component is still Single. PhysicalQuantitie pairs a
 * start and an end Data cell for one grid row; Data formats and parses values through the given
 * Units and UnitType.
 */
using System;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace MemberForcesUI
{
    /// <summary>
    /// Three per-axis flags that start false; the server fills them through the out arguments of
    /// GetReleases.
    /// </summary>
    public class Releases{
        public bool x;
        public bool y;
        public bool z;

        public Releases()
        {
            x = y = z = false;
        }
    }

    /// <summary>
    /// Value Status: one value, values that differ between members, or a released component.
    /// </summary>
    public enum Status { Single, Multiple, Released }

    /// <summary>
    /// Forces and Moments Status
    /// </summary>
    public class XYZStatus{
       public Status X{get;set;}
       public Status Y{get;set;}
       public Status Z{get;set;}

        public XYZStatus(){
            X = Y = Z = Status.Single;
        }

        /// <summary>
        /// A true flag makes that axis Released and the others stay Single, so new Releases() gives
        /// the same result as the parameterless constructor.
        /// </summary>
        public XYZStatus(Releases rl){
            X = Y = Z = Status.Single;

            if (rl.x){
                X = Status.Released;
            }
            if (rl.y){
                Y = Status.Released;
            }
            if (rl.z){
                Z = Status.Released;
            }
        }

    }

    /// <summary>
    /// Member Forces Class
    /// </summary>
    public class MemberForces : Autodesk.Revit.DB.Structure.MemberForces
    {
        public XYZStatus ForceStatus { get; set; }

        public XYZStatus MomentStatus { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="mf">member forces</param>
        /// <param name="rlForce">Relases for force</param>
        /// <param name="rlMoment">Relases for moment</param>
        public MemberForces(Autodesk.Revit.DB.Structure.MemberForces mf, Releases rlForce, Releases rlMoment):base(mf.Start, mf.Force, mf.Moment)
        {
            ForceStatus = new XYZStatus(rlForce);
            MomentStatus = new XYZStatus(rlMoment);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="previousMF">MemberForces</param>
        public MemberForces(MemberForces previousMF)
           : base(previousMF.Start, previousMF.Force, previousMF.Moment)
        {
            // These are reference assignments, so the copy shares its XYZStatus objects with
            // previousMF; changing a status on one changes it on the other.
            ForceStatus = previousMF.ForceStatus;
            MomentStatus = previousMF.MomentStatus;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="position">if true, in the deformed configuration;otherwise, in the initial configuration</param>
        /// <param name="force">force</param>
        /// <param name="moment">moment</param>
        /// <param name="rlForce">Relases for force</param>
        /// <param name="rlMoment">Relases for moment</param>
        public MemberForces(bool position, XYZ force, XYZ moment, Releases rlForce, Releases rlMoment)
           : base(position, force, moment)
        {
            ForceStatus = new XYZStatus(rlForce);
            MomentStatus = new XYZStatus(rlMoment);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="position">if true, in the deformed configuration;otherwise, in the initial configuration</param>
        /// <param name="force">force</param>
        /// <param name="moment">moment</param>
        public MemberForces(bool position, XYZ force, XYZ moment)
           : base(position, force, moment)
        {
            ForceStatus = new XYZStatus();
            MomentStatus= new XYZStatus();
        }

        /// <summary>
        /// The result takes Start, Force and Moment from mf2 and starting statuses from mf1. For
        /// example, mf1.Force.X = 5 and mf2.Force.X = 7 gives X Multiple, equal values keep mf1's
        /// status, and a release on either side gives Released. Values are compared with exact
        /// double equality.
        /// </summary>
        static public MemberForces operator +(MemberForces mf1, MemberForces mf2)
        {
            MemberForces result = new MemberForces(mf2);

            // Fresh XYZStatus objects replace the ones shared with mf2 by the copy constructor, so
            // setting statuses below does not change mf2 or mf1.
            result.ForceStatus = new XYZStatus { X = mf1.ForceStatus.X, Y = mf1.ForceStatus.Y, Z = mf1.ForceStatus.Z };
            result.MomentStatus = new XYZStatus { X = mf1.MomentStatus.X, Y = mf1.MomentStatus.Y, Z = mf1.MomentStatus.Z };

            if (mf2.ForceStatus.X == Status.Released)
            {
                result.ForceStatus.X = Status.Released;
            }
            if (mf2.ForceStatus.Y == Status.Released)
            {
                result.ForceStatus.Y = Status.Released;
            }
            if (mf2.ForceStatus.Z == Status.Released)
            {
                result.ForceStatus.Z = Status.Released;
            }

            if (mf2.MomentStatus.X == Status.Released)
            {
                result.MomentStatus.X = Status.Released;
            }
            if (mf2.MomentStatus.Y == Status.Released)
            {
                result.MomentStatus.Y = Status.Released;
            }
            if (mf2.MomentStatus.Z == Status.Released)
            {
                result.MomentStatus.Z = Status.Released;
            }

            // The release checks run first, so Released wins over Multiple. A status already
            // Multiple in mf1 stays Multiple even when the two values match, which keeps the mark
            // while many members are folded together.
            if (result.ForceStatus.X != Status.Released && mf1.Force.X != mf2.Force.X)
            {
                result.ForceStatus.X = Status.Multiple;
            }
            if (result.ForceStatus.Y != Status.Released && mf1.Force.Y != mf2.Force.Y)
            {
                result.ForceStatus.Y = Status.Multiple;
            }
            if (result.ForceStatus.Z != Status.Released && mf1.Force.Z != mf2.Force.Z)
            {
                result.ForceStatus.Z = Status.Multiple;
            }
            if (result.MomentStatus.X != Status.Released && mf1.Moment.X != mf2.Moment.X)
            {
                result.MomentStatus.X = Status.Multiple;
            }
            if (result.MomentStatus.Y != Status.Released && mf1.Moment.Y != mf2.Moment.Y)
            {
                result.MomentStatus.Y = Status.Multiple;
            }
            if (result.MomentStatus.Z != Status.Released && mf1.Moment.Z != mf2.Moment.Z)
            {
                result.MomentStatus.Z = Status.Multiple;
            }

            return result;
        }


        /// <summary>
        /// For each axis, the modified component is used when its status is Single; otherwise the
        /// raw component is kept. Example: raw (1,2,3), modified (9,9,9) and statuses (Single,
        /// Multiple, Released) give (9,2,3).
        /// </summary>
        private XYZ updateModified(XYZ raw, XYZ modified, XYZStatus modifiedStatus)
        {
            double x = raw.X, y = raw.Y, z = raw.Z;

            if (modifiedStatus.X == Status.Single)
            {
                x = modified.X;
            }
            if (modifiedStatus.Y == Status.Single)
            {
                y = modified.Y;
            }
            if (modifiedStatus.Z == Status.Single)
            {
                z = modified.Z;
            }

            return new XYZ(x, y, z);
        }

        public XYZ updateModifiedForce(XYZ xyz)
        {
            // xyz is the element's own force; this.Force holds the value edited in the dialog,
            // which replaces only the Single components.
            return updateModified(xyz, this.Force, this.ForceStatus);
        }
        public XYZ updateModifiedMoment(XYZ xyz)
        {
            return updateModified(xyz, this.Moment, this.MomentStatus);
        }
    }
    
    /// <summary>
    /// Physical Quantitie
    /// </summary>
    public class PhysicalQuantitie
    {
        public class Data{
            /// <summary>
            /// Unit settings kept so the same value can be formatted for display and parsed back
            /// from text.
            /// </summary>
            UnitType _ut;
            Units _units;
            Status _isMulti;
            double _value = 0.0;

            /// <summary>
            /// Set false by the constructor only when the status is Released.
            /// </summary>
            public bool IsCellEnable { get; set; }

            /// <summary>
            /// Value Status:Single , Multiple or Released.
            /// </summary>
            public Status IsMulti
            {
                get { return _isMulti; }
            }

            /// <summary>
            /// Value Text.
            /// </summary>
            public string ValueText
            {
                get
                {
                    string result = "";
                    // Multiple and Released values show an empty string. A Single value is
                    // formatted and split on spaces, and the first token is kept, so a unit symbol
                    // after a space is dropped; the row header shows the unit instead.
                    if (_isMulti == Status.Single)
                    {
                        result = UnitFormatUtils.Format(_units, _ut, _value, false, false).Split(new char[]{' '}, StringSplitOptions.RemoveEmptyEntries)[0];
                    }
                    return result;
                }
                set
                {
                    // If parsing fails, the value becomes 0.0. Any assignment marks the value
                    // Single, even one that was Multiple or Released before, so updateModified
                    // will then write it back.
                    if(!UnitFormatUtils.TryParse(_units,_ut,value,out _value)){
                        _value = 0.0;
                    }
                    _isMulti = Status.Single;

                }
            }

            /// <summary>
            /// Value
            /// </summary>
            public double Value
            {
                get
                {
                    return _value;
                }
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="value">value</param>
            /// <param name="multi">value is single or multi</param>
            /// <param name="ut">UnitType</param>
            /// <param name="units">Units</param>
            public Data(double value, Status multi, UnitType ut, Units units)
            {
                _ut = ut;
                _units = units;
                _value = value;
                _isMulti = multi;
                IsCellEnable = true;
                if(multi == Status.Released){
                    IsCellEnable = false;
                }
            }
        }

        public Data Start{get;set;}
        public Data End{get;set;}

        /// <summary>
        /// Row Header Name.
        /// </summary>
        public string RowHeaderName
        {
            get;
            set;
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="rowHeaderName">Row Header Name</param>
        /// <param name="start">start value </param>
        /// <param name="isStartMulti">start value is whether single or multi-valued</param>
        /// <param name="end">end value</param>
        /// <param name="isEndMulti">end value is whether singled or multi-valued</param>
        /// <param name="ut">UnitType</param>
        /// <param name="units">Units</param>
        public PhysicalQuantitie(string rowHeaderName, double start, Status isStartMulti, double end, Status isEndMulti, UnitType ut, Units units)
        {
            Start = new Data(start, isStartMulti, ut, units);
            End = new Data(end, isEndMulti, ut, units);

            // The unit symbol's label is added to the trimmed row name. For example, "Fx " with
            // the label "kN" becomes "Fx (kN)".
            string utLabel = LabelUtils.GetLabelFor(units.GetFormatOptions(ut).UnitSymbol);
            RowHeaderName = rowHeaderName.Trim() + " (" + utLabel + ")";
        }
    }
}
