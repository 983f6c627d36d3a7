// Stand-in for the fingerprint SDK's matcher (VFMatcher), a plain stand-in for the biometric
// algorithm: it scores two templates of the stand-in VFExtractor by their minutiae that lie at
// the same place with the same direction. The score runs from 0 to 100 (100 for templates made
// from the same image); below MatchingThreshold it is 0, no match.
using System;

namespace Neurotec.Biometrics
{
	public sealed class VFMatcher
	{
		/// <summary>Minutiae further apart than this (in pixels at 500 ppi) are not the same.</summary>
		private const double PositionTolerance = 12;
		/// <summary>Nor are directions more than 24 256ths of a turn (about 34 degrees) apart.</summary>
		private const int AngleTolerance = 24;

		private NFRecord probe;

		public VFMatcher()
		{
			MatchingThreshold = 48;
		}

		/// <summary>Kept as set; the stand-in has one way of matching.</summary>
		public int Mode { get; set; }

		public int MatchingThreshold { get; set; }

		/// <summary>Kept as set; the stand-in compares templates as they lie, without turning them.</summary>
		public int MaximalRotation { get; set; }

		public void IdentifyStart(byte[] template)
		{
			if (template == null) throw new ArgumentNullException("template");
			probe = new NFRecord(template);
		}

		/// <summary>
		/// The score of the template against the one given to IdentifyStart, or 0 when it is below
		/// MatchingThreshold.
		/// </summary>
		public int IdentifyNext(byte[] template)
		{
			if (probe == null) throw new InvalidOperationException("IdentifyStart was not called.");
			if (template == null) throw new ArgumentNullException("template");
			int score = Score(probe, new NFRecord(template));
			return score >= MatchingThreshold ? score : 0;
		}

		public void IdentifyEnd()
		{
			probe = null;
		}

		private static int Score(NFRecord a, NFRecord b)
		{
			int countA = a.Minutiae.Count, countB = b.Minutiae.Count;
			if (countA == 0 || countB == 0) return 0;
			double scaleA = 500.0 / Math.Max(1, (int)a.HorzResolution), scaleB = 500.0 / Math.Max(1, (int)b.HorzResolution);
			bool[] used = new bool[countB];
			int matched = 0;
			foreach (NFMinutia ma in a.Minutiae)
			{
				int best = -1;
				double bestDistance = PositionTolerance;
				for (int j = 0; j != countB; j++)
				{
					if (used[j]) continue;
					NFMinutia mb = b.Minutiae[j];
					double dx = ma.X * scaleA - mb.X * scaleB, dy = ma.Y * scaleA - mb.Y * scaleB;
					double distance = Math.Sqrt(dx * dx + dy * dy);
					int turn = Math.Abs(ma.RawAngle - mb.RawAngle) % 256;
					// Ridge directions are the same half a turn round.
					turn = Math.Min(turn % 128, 128 - turn % 128);
					if (distance <= bestDistance && turn <= AngleTolerance)
					{
						best = j;
						bestDistance = distance;
					}
				}
				if (best != -1)
				{
					used[best] = true;
					matched++;
				}
			}
			return (int)Math.Round(100.0 * matched * matched / ((double)countA * countB));
		}
	}
}
