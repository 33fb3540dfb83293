using System;

namespace FindInMidi
{	
	/// <summary>
	/// HeaderType and DataLength are null in a default instance and have to be allocated before
	/// use. The comments give each field's width in the file.
	/// </summary>
	public struct MidiFileHeader		// MTHD Chunk
	{
		public char[]	HeaderType;		// 4 Bytes
		public byte[]	DataLength;		// 4 Bytes
		public Int16	FileType;		// 2 Bytes	0,1,2
		//								>2 Bytes< Start data
		public Int16	CountTracks;	// 2 Bytes
		public Int16	Division;		// 2 Bytes
	};

	public struct MidiTrackHeader		// MTRK Chunk
	{
		public char[]	HeaderType;		// 4 Bytes
		public Int32	DataLength;		// 4 Bytes
		// Data at 8.	
	};

	public struct MidiMessage			// MTRK Message Header
	{
		public byte		MessageType;	// Byte[0]	0xFF 0xF0 0xF7 oder (Event | Channel)
		public byte[]	Time;			// Byte[0..3]
		public byte[]	MessageData;	// Byte[4..n] (n == Byte[0])
	};

	public enum SearchDirectionEnum
	{
		Down = 0,
		Up = 1,
		All = 2
	};
	public enum SearchContentEnum
	{
		AnyPartOfField = 0,
		PartialField = AnyPartOfField,
		WholeField = 1,
		StartOfField = 2
	};

	public delegate void OnSearchHandler(string sSearch);
}
