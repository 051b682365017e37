/*
 * Identifies one numbered element stream: it keeps the element-stream type from the base class,
 * adds the number that names the stream inside the Partitions sub-storage, and orders element
 * streams by that number.
 */
namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    internal class ModelElementStreamIdentifier : ModelDataStreamIdentifier
    {
        private uint mElementStreamNumber = 0;

        public ModelElementStreamIdentifier(uint esNo)
            : base(ModelDataStreamType.mdstElementStream)
        {
            mElementStreamNumber = esNo;
        }

        public override string DataName
        {
            get
            {
                // The base DataName falls through to its default for the element-stream type, so
                // stream number 12 yields "elementstream#12".
                return base.DataName + "#" + mElementStreamNumber;
            }
        }

        /// <summary>
        /// Stream name is applicable for the specified storage
        /// </summary>
        public override string StreamName
        {
            get
            {
                // Gets the uint as a string
                return string.Format("{0}", mElementStreamNumber);
            }
        }

        public uint ElementStreamNumber
        {
            get
            {
                return mElementStreamNumber;
            }
        }

        /// <summary>
        /// Compare this Model Data stream identifier to another based on enum value, and
        /// then element stream number, if this is enum is an element stream.
        /// </summary>
        /// <param name="otherStreamId">A ModelDataStreamIdentifier to compare against.</param>
        /// <returns>-1 if our enum value is less than theirs, 1 if greater, or 0 if equal.</returns>
        public override int CompareTo(ModelDataStreamIdentifier otherStreamId)
        {
            int result = base.CompareTo(otherStreamId);

            // Ties on type are broken by number. A same-type identifier that is not of this
            // subclass always compares as greater than this one.
            if (0 == result)
            {
                if (otherStreamId is ModelElementStreamIdentifier)
                    result = this.mElementStreamNumber.CompareTo((otherStreamId as ModelElementStreamIdentifier).mElementStreamNumber);
                else
                    result = -1;
            }

            return result;
        }
    } // End of the class ModelElementStreamIdentifier
}
