/*
 * Holds a serialized result: a return code, a message and a list of records, each record having
 * four string fields read and written by a data-contract serializer.
 */
using System.Runtime.Serialization;
using System.Collections.Generic;

namespace DrawingManagement.Data
{
	[DataContract]
	internal class TestResult
	{
		[DataMember]
		public string retcode { get; set; }
		[DataMember]
		public string msg { get; set; }
		[DataMember]
		public List<Record> list { get; set; }

		[DataContract]
		public class Record
		{
			[DataMember]
			public string name { get; set; }
			[DataMember]
			public string style { get; set; }
			[DataMember]
			public string type { get; set; }
			/// <summary>
			/// Age is a string like the other fields, so it is serialized as text rather than as a
			/// number.
			/// </summary>
			[DataMember]
			public string age { get; set; }
		}
	}

}
