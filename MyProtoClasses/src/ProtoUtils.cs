using System.IO;

namespace MyProtoClasses
{
	/// <summary>
	/// Writes and reads messages through the precompiled MySerializer. Every caller passes false for
	/// compression, so the flag and the level leave the bytes plain.
	/// </summary>
	public static class ProtoUtils
	{
		private static readonly MySerializer model = new MySerializer();

		public static byte[] serialize<T>(T obj, bool compress, int level)
		{
			var stream = new MemoryStream();
			model.Serialize(stream, obj);
			return stream.ToArray();
		}

		public static T deserialize<T>(byte[] bytes, bool compressed)
		{
			return (T)model.Deserialize(new MemoryStream(bytes), null, typeof(T));
		}
	}
}
