using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using Autodesk.Bcg.Logging;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.Model;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.ModelAccess;
using Autodesk.Revit.RS.Common.ClientServer.DataContract.SessionToken;

namespace Autodesk.Revit.RS.Common.ClientServer.DataContract.Message
{
    /// <summary>
    /// WriteDataRequestMessage.
    /// </summary>
    [MessageContract(WrapperName = "WriteDataRequestMessage", WrapperNamespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", IsWrapped = true)]
    public class WriteDataRequestMessage : ModelSessionTokenRequestMessage, ISerializableData
    {
        /// <summary>
        /// An access token that was previously obtained in a call to BeginWriteData().
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataAccessToken DataAccessToken { get; set; }

        /// <summary>
        /// The ID of the resource to be written.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataResourceId ResourceIdToWrite { get; set; }

        /// <summary>
        /// A flag indicating the action taken on the resource.
        /// Currently, we support create, update or delete action.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public ModelDataResourceWriteAction ResourceWriteAction { get; set; }

        /// <summary>
        /// The name with extension of the resource to be written, currently used for logging only.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public string ModelDataResourceFileName { get; set; }

        /// <summary>
        /// The length of the data being sent.
        /// </summary>
        /// <remarks>This is used to pre-allocate space on the server side for the incoming data.</remarks>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public long ContentLength { get; set; }

        /// <summary>
        /// A unique ID to identify the specific upload operation.
        /// </summary>
        [MessageHeader(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message")]
        public string ScopingId { get; set; }

        /// <summary>
        /// The data to be written to the specified resource.
        /// </summary>
        [MessageBodyMember(Namespace = "http://Autodesk.Revit.RS.Common.ClientServer.DataContract.Message", Order = 0)]
        public Stream Stream { get; set; }

        /// <summary>
        /// Overide ToString
        /// </summary>
        public override string ToString()
        {
            return string.Format("WriteDataRequestMessage({0}, ResourceId={1}, Action={2})",
                base.ToString(), ResourceIdToWrite == null ? string.Empty : ResourceIdToWrite.ToString(), ResourceWriteAction);
        }

        private static string Separator = "\n";

        /// <summary>
        /// Read all objects from given stream.
        /// </summary>
        public static IEnumerable<WriteDataRequestMessage> DeserializeAll(Stream stream)
        {
            List<WriteDataRequestMessage> writes = new List<WriteDataRequestMessage>();
            var serializer = new DataContractJsonSerializer(typeof(WriteDataRequestMessage));
            StreamReader reader = new StreamReader(stream);
            string jsonContent = reader.ReadToEnd();

            string[] objects = jsonContent.Split(Separator.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);

            foreach (string obj in objects)
            {
                byte[] bytes = new byte[obj.Length * sizeof(char)];
                Buffer.BlockCopy(obj.ToCharArray(), 0, bytes, 0, bytes.Length);
                MemoryStream ms = new MemoryStream(bytes);
                WriteDataRequestMessage req = new WriteDataRequestMessage();
                req.deserialize(new BinaryReader(ms));
                writes.Add(req);
            }

            return writes;
        }

        /// <summary>
        /// Write a WriteDataRequestMessage object to given binary stream.
        /// </summary>
        /// <remarks>
        /// The contract of serialize and deserialize is: serialization and deserialization should be symmetric 
        /// process, respectively.
        /// For example:
        /// Write in the serialize method:
        /// writer.Write(0x02);
        /// writer.Write(Name);
        /// writer.Write(FileType);
        /// writer.Write(Id);
        /// writer.Write(DateTime.Now);
        /// Then read in the deserialize method writer must in exactly the same order:
        /// int i = reader.ReadInt32();
        /// string name = reader.ReadString();
        /// string fileType = reader.ReadString();
        /// string id = reader.ReadString();
        /// DateTime dateTimeNow = reader.ReadDateTime();
        /// </remarks>
        public void serialize(BinaryWriter writer)
        {
            if (writer == null || writer.BaseStream == null)
            {
                throw new ArgumentNullException("writer");
            }

            Stream tempStream = Stream;
            Stream = null;
            using (var ms = new MemoryStream())
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(GetType());
                ser.WriteObject(ms, this);

                var sw = new StreamWriter(ms);
                sw.Write(Separator);
                sw.Flush();
                ms.Seek(0, SeekOrigin.Begin);
                ms.CopyTo(writer.BaseStream);
            }
            Stream = tempStream;
        }

        /// <summary>
        /// Initializes this instance from the given stream.
        /// </summary>
        /// <remarks>
        /// The contract of serialize and deserialize is: serialization and deserialization should be symmetric 
        /// process, respectively.
        /// For example:
        /// Write in the serialize method:
        /// writer.Write(0x02);
        /// writer.Write(Name);
        /// writer.Write(FileType);
        /// writer.Write(Id);
        /// writer.Write(DateTime.Now);
        /// Then read in the deserialize method writer must in exactly the same order:
        /// int i = reader.ReadInt32();
        /// string name = reader.ReadString();
        /// string fileType = reader.ReadString();
        /// string id = reader.ReadString();
        /// DateTime dateTimeNow = reader.ReadDateTime();
        /// </remarks>
        public void deserialize(BinaryReader reader)
        {
            if (reader == null || reader.BaseStream == null)
            {
                throw new ArgumentNullException("reader");
            }

            if (reader.BaseStream.CanSeek && reader.BaseStream.Position >= reader.BaseStream.Length)
            {
                throw new ArgumentException("reader");
            }

            DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(WriteDataRequestMessage));
            var msg = ser.ReadObject(reader.BaseStream) as WriteDataRequestMessage;
            if (msg == null)
            {
                throw new FormatException();
            }

            CopyFrom(msg);
        }

        private void CopyFrom(WriteDataRequestMessage msg)
        {
            ContentLength = msg.ContentLength;
            DataAccessToken = msg.DataAccessToken;
            ModelDataResourceFileName = msg.ModelDataResourceFileName;
            ResourceIdToWrite = msg.ResourceIdToWrite;
            ResourceWriteAction = msg.ResourceWriteAction;
            ScopingId = msg.ScopingId;
            SessionToken = msg.SessionToken;
            Stream = msg.Stream;
        }
    }
}
