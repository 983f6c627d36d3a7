// Stand-in for the fingerprint SDK's NFRecord: a fingerprint template, read from the bytes that
// the stand-in VFExtractor makes (its own format, written by ToArray).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;

namespace Neurotec.Biometrics
{
	public sealed class NFRecord
	{
		private static readonly byte[] Magic = Encoding.ASCII.GetBytes("NFR1");

		public NFRecord(byte[] buffer)
		{
			if (buffer == null) throw new ArgumentNullException("buffer");
			try
			{
				using (BinaryReader reader = new BinaryReader(new MemoryStream(buffer, false)))
				{
					byte[] magic = reader.ReadBytes(Magic.Length);
					if (Encoding.ASCII.GetString(magic) != Encoding.ASCII.GetString(Magic))
						throw new FormatException("The buffer does not hold a fingerprint template.");
					Width = reader.ReadUInt16();
					Height = reader.ReadUInt16();
					HorzResolution = reader.ReadUInt16();
					VertResolution = reader.ReadUInt16();
					Position = (NFPosition)reader.ReadByte();
					ImpressionType = (NFImpressionType)reader.ReadByte();
					NFMinutia[] minutiae = new NFMinutia[reader.ReadUInt16()];
					for (int i = 0; i != minutiae.Length; i++)
						minutiae[i] = new NFMinutia(reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadByte());
					NFCore[] cores = new NFCore[reader.ReadByte()];
					for (int i = 0; i != cores.Length; i++)
						cores[i] = new NFCore(reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadInt16());
					NFDelta[] deltas = new NFDelta[reader.ReadByte()];
					for (int i = 0; i != deltas.Length; i++)
						deltas[i] = new NFDelta(reader.ReadUInt16(), reader.ReadUInt16(), reader.ReadInt16(), reader.ReadInt16(), reader.ReadInt16());
					NFDoubleCore[] doubleCores = new NFDoubleCore[reader.ReadByte()];
					for (int i = 0; i != doubleCores.Length; i++)
						doubleCores[i] = new NFDoubleCore(reader.ReadUInt16(), reader.ReadUInt16());
					NFMinutiaNeighbor[][] neighbors = new NFMinutiaNeighbor[minutiae.Length][];
					for (int i = 0; i != minutiae.Length; i++)
					{
						neighbors[i] = new NFMinutiaNeighbor[reader.ReadByte()];
						for (int j = 0; j != neighbors[i].Length; j++)
							neighbors[i][j] = new NFMinutiaNeighbor(reader.ReadInt16(), reader.ReadByte());
					}
					SetFeatures(minutiae, cores, deltas, doubleCores, neighbors);
				}
			}
			catch (EndOfStreamException)
			{
				throw new FormatException("The fingerprint template is cut short.");
			}
		}

		internal NFRecord(ushort width, ushort height, ushort horzResolution, ushort vertResolution, NFPosition position,
			NFImpressionType impressionType, NFMinutia[] minutiae, NFCore[] cores, NFDelta[] deltas, NFDoubleCore[] doubleCores,
			NFMinutiaNeighbor[][] neighbors)
		{
			Width = width;
			Height = height;
			HorzResolution = horzResolution;
			VertResolution = vertResolution;
			Position = position;
			ImpressionType = impressionType;
			SetFeatures(minutiae, cores, deltas, doubleCores, neighbors);
		}

		private void SetFeatures(NFMinutia[] minutiae, NFCore[] cores, NFDelta[] deltas, NFDoubleCore[] doubleCores, NFMinutiaNeighbor[][] neighbors)
		{
			// Read-only in this stub, so minutiae cannot be added or removed after the record is
			// built, unlike the SDK's NFRecord, whose minutia collection can be changed.
			Minutiae = new MinutiaCollection(minutiae);
			Cores = new ReadOnlyCollection<NFCore>(cores);
			Deltas = new ReadOnlyCollection<NFDelta>(deltas);
			DoubleCores = new ReadOnlyCollection<NFDoubleCore>(doubleCores);
			MinutiaeNeighbors = new ReadOnlyCollection<NFMinutiaNeighbor[]>(neighbors);
		}

		public ushort Width { get; private set; }
		public ushort Height { get; private set; }
		public ushort HorzResolution { get; private set; }
		public ushort VertResolution { get; private set; }
		/// <summary>
		/// Internal here, and so out of reach of callers, whereas the SDK's NFRecord exposes
		/// Position and ImpressionType publicly.
		/// </summary>
		internal NFPosition Position { get; private set; }
		internal NFImpressionType ImpressionType { get; private set; }
		public MinutiaCollection Minutiae { get; private set; }
		public ReadOnlyCollection<NFCore> Cores { get; private set; }
		public ReadOnlyCollection<NFDelta> Deltas { get; private set; }
		public ReadOnlyCollection<NFDoubleCore> DoubleCores { get; private set; }
		/// <summary>
		/// One array of neighbours per minutia, in the order of Minutiae.
		/// </summary>
		public ReadOnlyCollection<NFMinutiaNeighbor[]> MinutiaeNeighbors { get; private set; }

		internal byte[] ToArray()
		{
			MemoryStream stream = new MemoryStream();
			using (BinaryWriter writer = new BinaryWriter(stream))
			{
				writer.Write(Magic);
				writer.Write(Width);
				writer.Write(Height);
				writer.Write(HorzResolution);
				writer.Write(VertResolution);
				writer.Write((byte)Position);
				writer.Write((byte)ImpressionType);
				writer.Write((ushort)Minutiae.Count);
				foreach (NFMinutia m in Minutiae)
				{
					writer.Write(m.X);
					writer.Write(m.Y);
					writer.Write(m.RawAngle);
				}
				writer.Write((byte)Cores.Count);
				foreach (NFCore c in Cores)
				{
					writer.Write(c.X);
					writer.Write(c.Y);
					writer.Write(c.RawAngle);
				}
				writer.Write((byte)Deltas.Count);
				foreach (NFDelta d in Deltas)
				{
					writer.Write(d.X);
					writer.Write(d.Y);
					writer.Write(d.RawAngle1);
					writer.Write(d.RawAngle2);
					writer.Write(d.RawAngle3);
				}
				writer.Write((byte)DoubleCores.Count);
				foreach (NFDoubleCore d in DoubleCores)
				{
					writer.Write(d.X);
					writer.Write(d.Y);
				}
				foreach (NFMinutiaNeighbor[] neighbors in MinutiaeNeighbors)
				{
					writer.Write((byte)neighbors.Length);
					foreach (NFMinutiaNeighbor n in neighbors)
					{
						writer.Write((short)n.Index);
						writer.Write(n.RidgeCount);
					}
				}
			}
			return stream.ToArray();
		}

		public sealed class MinutiaCollection : ReadOnlyCollection<NFMinutia>
		{
			internal MinutiaCollection(IList<NFMinutia> minutiae)
				: base(minutiae)
			{
			}
		}
	}
}
