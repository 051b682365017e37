/*
 * Maps each model data stream type to three names. DataName is the key used to find its data file
 * in a folder listing, StreamName is the stream's name inside the compound file, and SubStorage
 * names the sub-storage that holds it, with null meaning the root. The file builder creates one
 * identifier per non-element type and uses all three names together to place each data file; a
 * subclass handles numbered element streams. Identifiers order by the enum value of their stream
 * type.
 */
using System;

namespace Autodesk.Revit.RS.Common.ClientServer.Helper.ModelStorage
{
    public class ModelDataStreamIdentifier : IComparable<ModelDataStreamIdentifier>
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so the three names an instance returns
        /// always belong to the same type.
        /// </summary>
        private ModelDataStreamType mModelDataStreamType;

        public ModelDataStreamIdentifier(ModelDataStreamType streamType)
        {
            mModelDataStreamType = streamType;
        }

        public ModelDataStreamType StreamType
        {
            get
            {
                return this.mModelDataStreamType;
            }
        }

        public virtual string DataName
        {
            get
            {
                // The returned string is the lookup key into the folder's dictionary of
                // non-element data files, so changing a name here stops that file from being
                // found.
                switch (mModelDataStreamType)
                {
                    case ModelDataStreamType.mdstGlobalData:
                        return "global";
                    case ModelDataStreamType.mdstHistoryTable:
                        return "history";
                    case ModelDataStreamType.mdstElementTable:
                        return "elemtable";
                    case ModelDataStreamType.mdstWorksetTable:
                        return "partitiontable";
                    case ModelDataStreamType.mdstIncrementTable:
                        return "incrementtable";
                    case ModelDataStreamType.mdstFormats:
                        return "formats";
                    case ModelDataStreamType.mdstContents:
                        return "contents";
                    case ModelDataStreamType.mdstPreview:
                        return "preview";
                    case ModelDataStreamType.mdstBasicFileInfo:
                        return "basicfileinfo";
                    case ModelDataStreamType.mdstContentDocuments:
                        return "contentdocuments";
                    case ModelDataStreamType.mdstTransmissionData:
                        return "transmissiondata";
                    case ModelDataStreamType.mdstProjectInformation:
                        return "projectinformation";
                    case ModelDataStreamType.mdstLinkData:
                        return "linkdata";
                    // Any type without its own case, mdstElementStream among them, falls back to
                    // this shared base name, which the element subclass extends with a stream
                    // number.
                    default:
                        return "elementstream";
                }
            }
        }

        /// <summary>
        /// Stream name is applicable for the specified storage
        /// </summary>
        public virtual string StreamName
        {
            get
            {
                switch (mModelDataStreamType)
                {
                    // GlobalData and Formats both map to "Latest", but they live in different
                    // sub-storages (Global and Formats), so the names do not collide.
                    case ModelDataStreamType.mdstGlobalData:
                        return "Latest";
                    case ModelDataStreamType.mdstHistoryTable:
                        return "History";
                    case ModelDataStreamType.mdstElementTable:
                        return "ElemTable";
                    case ModelDataStreamType.mdstWorksetTable:
                        return "PartitionTable";
                    case ModelDataStreamType.mdstIncrementTable:
                        return "DocumentIncrementTable";
                    case ModelDataStreamType.mdstFormats:
                        return "Latest";
                    case ModelDataStreamType.mdstContents:
                        return "Contents";
                    case ModelDataStreamType.mdstPreview:
                        return "RevitPreview4.0";
                    case ModelDataStreamType.mdstBasicFileInfo:
                        return "BasicFileInfo";
                    case ModelDataStreamType.mdstContentDocuments:
                        return "ContentDocuments";
                    case ModelDataStreamType.mdstTransmissionData:
                        return "TransmissionData";
                    case ModelDataStreamType.mdstProjectInformation:
                        return "ProjectInformation";
                    case ModelDataStreamType.mdstLinkData:
                        return "LinkData";
                    default:
                        // Throw so we can catch in code and use the int version to break down the data stream
                        throw new System.ArgumentException("Invalid stream type.");
                }
            }
        }

        public virtual string SubStorage
        {
            get
            {
                // Five table types and ContentDocuments share the Global sub-storage; the builder
                // opens it once and reuses it for all of them.
                switch (mModelDataStreamType)
                {
                    case ModelDataStreamType.mdstGlobalData:
                        return "Global";
                    case ModelDataStreamType.mdstHistoryTable:
                        return "Global";
                    case ModelDataStreamType.mdstElementTable:
                        return "Global";
                    case ModelDataStreamType.mdstWorksetTable:
                        return "Global";
                    case ModelDataStreamType.mdstIncrementTable:
                        return "Global";
                    case ModelDataStreamType.mdstFormats:
                        return "Formats";
                    case ModelDataStreamType.mdstContents:
                        return null; // Root storage
                    case ModelDataStreamType.mdstPreview:
                        return null; // Root storage
                    case ModelDataStreamType.mdstBasicFileInfo:
                        return null; // Root storage
                    case ModelDataStreamType.mdstContentDocuments:
                        return "Global";
                    case ModelDataStreamType.mdstTransmissionData:
                        return null; // Root storage
                    case ModelDataStreamType.mdstElementStream:
                        return "Partitions";
                    case ModelDataStreamType.mdstProjectInformation:
                        // ProjectInformation also goes into the root storage. mdstLinkData has no
                        // case and reaches the throw below, which is why the builder skips that
                        // type before it asks for a sub-storage.
                        return null;
                    default:
                        throw new System.ArgumentException("Invalid stream type.");
                }
            }
        }

        /// <summary>
        /// Determine if this stream represents an Element Steram
        /// </summary>
        public bool IsElementStream
        {
            // True for any identifier built with mdstElementStream, including a base-class
            // instance rather than the numbered subclass.
            get { return StreamType == ModelDataStreamType.mdstElementStream; }
        }

        /// <summary>
        /// Compare this Model Data stream identifier to another based on enum value.
        /// </summary>
        /// <param name="otherStreamId">A ModelDataStreamIdentifier to compare against.</param>
        /// <returns>-1 if our enum value is less than theirs, 1 if greater, or 0 if equal.</returns>
        public virtual int CompareTo(ModelDataStreamIdentifier otherStreamId)
        {
            // If the parameter is null, we can't compare. This
            // will always be greater.
            if (Object.ReferenceEquals(otherStreamId, null))
                return 1;

            // Only the sign of the result is meaningful, following the enum order of the two
            // types; callers should test the sign rather than expect exactly -1 or 1.
            return mModelDataStreamType.CompareTo(otherStreamId.StreamType);
        }

    } // End of the class ModelDataStreamIdentifier
}
