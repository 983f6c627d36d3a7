// Stand-in for the fingerprint SDK's template features: minutiae, cores, deltas, double cores,
// minutia neighbours, matched index pairs, and the finger position and impression type that
// extraction takes. Angles are kept raw in 256ths of a full turn and given in radians.
using System;

namespace Neurotec.Biometrics
{
	public enum NFPosition
	{
		Unknown = 0
	}

	public enum NFImpressionType
	{
		LiveScanPlain = 0
	}

	internal static class NFAngle
	{
		/// <summary>
		/// Raw -1 means the angle is not known, which gives NaN.
		/// </summary>
		public static double ToRadians(int raw)
		{
			return raw == -1 ? double.NaN : raw * 2 * Math.PI / 256;
		}
	}

	public struct NFMinutia
	{
		internal NFMinutia(ushort x, ushort y, byte rawAngle)
		{
			X = x;
			Y = y;
			RawAngle = rawAngle;
		}

		public ushort X { get; private set; }
		public ushort Y { get; private set; }
		internal byte RawAngle { get; private set; }
		public double Angle { get { return NFAngle.ToRadians(RawAngle); } }
	}

	public struct NFCore
	{
		internal NFCore(ushort x, ushort y, short rawAngle)
		{
			X = x;
			Y = y;
			RawAngle = rawAngle;
		}

		public ushort X { get; private set; }
		public ushort Y { get; private set; }
		public short RawAngle { get; private set; }
		public double Angle { get { return NFAngle.ToRadians(RawAngle); } }
	}

	public struct NFDelta
	{
		internal NFDelta(ushort x, ushort y, short rawAngle1, short rawAngle2, short rawAngle3)
		{
			X = x;
			Y = y;
			RawAngle1 = rawAngle1;
			RawAngle2 = rawAngle2;
			RawAngle3 = rawAngle3;
		}

		public ushort X { get; private set; }
		public ushort Y { get; private set; }
		public short RawAngle1 { get; private set; }
		public short RawAngle2 { get; private set; }
		public short RawAngle3 { get; private set; }
		public double Angle1 { get { return NFAngle.ToRadians(RawAngle1); } }
		public double Angle2 { get { return NFAngle.ToRadians(RawAngle2); } }
		public double Angle3 { get { return NFAngle.ToRadians(RawAngle3); } }
	}

	public struct NFDoubleCore
	{
		internal NFDoubleCore(ushort x, ushort y)
		{
			X = x;
			Y = y;
		}

		public ushort X { get; private set; }
		public ushort Y { get; private set; }
	}

	/// <summary>
	/// A neighbouring minutia of a minutia: its index (-1 for an empty slot) and the number of
	/// ridges crossed on the way to it.
	/// </summary>
	public struct NFMinutiaNeighbor
	{
		internal NFMinutiaNeighbor(int index, byte ridgeCount)
		{
			Index = index;
			RidgeCount = ridgeCount;
		}

		public int Index { get; private set; }
		public byte RidgeCount { get; private set; }
	}

	public struct NIndexPair
	{
		public int Index1;
		public int Index2;

		public NIndexPair(int index1, int index2)
		{
			Index1 = index1;
			Index2 = index2;
		}
	}
}
