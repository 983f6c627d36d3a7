// Stand-in for the fingerprint SDK's feature extractor (VFExtractor), a plain stand-in for the
// biometric algorithm: it makes a template (NFRecord's bytes) from the image's pixels. The image
// is cut into blocks; in the blocks that hold ridges (enough contrast) it takes the ridge
// direction from the pixel gradients. Minutiae are the blocks where the ridge flow is least
// regular, each placed on its darkest pixel and pointed along the ridges; cores and deltas are
// where the direction field turns by half a turn around a point; each minutia's nearest
// minutiae are its neighbours, with the ridges counted between them. The same pixels always give
// the same template.
using System;
using System.Collections.Generic;
using Neurotec.Images;

namespace Neurotec.Biometrics
{
	public sealed class VFExtractor
	{
		private const int MaximalMinutiaCount = 40;
		private const int NeighborCount = 4;
		private const double MinimalBlockDeviation = 12;

		public byte[] Extract(NImage image, NFPosition position, NFImpressionType impressionType)
		{
			if (image == null) throw new ArgumentNullException("image");
			int width = (int)image.Width, height = (int)image.Height;
			byte[] pixels = image.GetGrayscalePixels();
			float horzResolution = image.HorzResolution > 0 ? image.HorzResolution : 500;
			float vertResolution = image.VertResolution > 0 ? image.VertResolution : 500;
			GC.KeepAlive(image);

			int block = Math.Max(8, (int)Math.Round(12 * horzResolution / 500));
			int columns = width / block, rows = height / block;
			double[,] direction = new double[columns, rows];
			double[,] coherence = new double[columns, rows];
			double[,] mean = new double[columns, rows];
			bool[,] foreground = new bool[columns, rows];
			for (int by = 0; by != rows; by++)
			{
				for (int bx = 0; bx != columns; bx++)
				{
					double gxx = 0, gyy = 0, gxy = 0, sum = 0, sum2 = 0;
					for (int y = by * block; y != (by + 1) * block; y++)
					{
						for (int x = bx * block; x != (bx + 1) * block; x++)
						{
							double p = pixels[y * width + x];
							sum += p;
							sum2 += p * p;
							if (x == 0 || y == 0 || x == width - 1 || y == height - 1) continue;
							// Sobel gradients
							int gx = Pixel(pixels, width, x + 1, y - 1) + 2 * Pixel(pixels, width, x + 1, y) + Pixel(pixels, width, x + 1, y + 1)
								- Pixel(pixels, width, x - 1, y - 1) - 2 * Pixel(pixels, width, x - 1, y) - Pixel(pixels, width, x - 1, y + 1);
							int gy = Pixel(pixels, width, x - 1, y + 1) + 2 * Pixel(pixels, width, x, y + 1) + Pixel(pixels, width, x + 1, y + 1)
								- Pixel(pixels, width, x - 1, y - 1) - 2 * Pixel(pixels, width, x, y - 1) - Pixel(pixels, width, x + 1, y - 1);
							gxx += gx * gx;
							gyy += gy * gy;
							gxy += gx * gy;
						}
					}
					int n = block * block;
					mean[bx, by] = sum / n;
					double deviation = Math.Sqrt(Math.Max(0, sum2 / n - mean[bx, by] * mean[bx, by]));
					foreground[bx, by] = deviation >= MinimalBlockDeviation && gxx + gyy > 0;
					// Ridges run across the gradient.
					direction[bx, by] = 0.5 * Math.Atan2(2 * gxy, gxx - gyy) + Math.PI / 2;
					coherence[bx, by] = gxx + gyy > 0 ? Math.Sqrt((gxx - gyy) * (gxx - gyy) + 4 * gxy * gxy) / (gxx + gyy) : 0;
				}
			}

			// Minutiae: the least regular ridge blocks, no two within two blocks of each other, and
			// none on the edge of the ridge area.
			List<int[]> candidates = new List<int[]>();
			for (int by = 1; by < rows - 1; by++)
				for (int bx = 1; bx < columns - 1; bx++)
					if (foreground[bx, by] && foreground[bx - 1, by] && foreground[bx + 1, by] && foreground[bx, by - 1] && foreground[bx, by + 1])
						candidates.Add(new int[] { bx, by });
			candidates.Sort(delegate (int[] a, int[] b)
			{
				int c = coherence[a[0], a[1]].CompareTo(coherence[b[0], b[1]]);
				return c != 0 ? c : (a[1] * columns + a[0]).CompareTo(b[1] * columns + b[0]);
			});
			List<NFMinutia> minutiae = new List<NFMinutia>();
			List<int[]> taken = new List<int[]>();
			foreach (int[] c in candidates)
			{
				if (minutiae.Count == MaximalMinutiaCount) break;
				bool near = false;
				foreach (int[] t in taken)
					if (Math.Abs(t[0] - c[0]) <= 2 && Math.Abs(t[1] - c[1]) <= 2) near = true;
				if (near) continue;
				taken.Add(c);
				int darkX = c[0] * block, darkY = c[1] * block, darkest = 256;
				for (int y = c[1] * block; y != (c[1] + 1) * block; y++)
					for (int x = c[0] * block; x != (c[0] + 1) * block; x++)
						if (pixels[y * width + x] < darkest)
						{
							darkest = pixels[y * width + x];
							darkX = x;
							darkY = y;
						}
				minutiae.Add(new NFMinutia((ushort)darkX, (ushort)darkY, ToRaw(direction[c[0], c[1]])));
			}

			// Singular points: the direction field (a half-turn quantity) turns by +-half a turn
			// around a core or a delta.
			List<NFCore> cores = new List<NFCore>();
			List<NFDelta> deltas = new List<NFDelta>();
			for (int by = 0; by < rows - 1; by++)
			{
				for (int bx = 0; bx < columns - 1; bx++)
				{
					if (!foreground[bx, by] || !foreground[bx + 1, by] || !foreground[bx + 1, by + 1] || !foreground[bx, by + 1]) continue;
					double[] loop = { direction[bx, by], direction[bx + 1, by], direction[bx + 1, by + 1], direction[bx, by + 1], direction[bx, by] };
					double turn = 0;
					for (int i = 0; i != 4; i++)
					{
						double d = loop[i + 1] - loop[i];
						while (d > Math.PI / 2) d -= Math.PI;
						while (d < -Math.PI / 2) d += Math.PI;
						turn += d;
					}
					ushort x = (ushort)((bx + 1) * block), y = (ushort)((by + 1) * block);
					if (turn > Math.PI * 0.9 && cores.Count < 2)
						cores.Add(new NFCore(x, y, ToRaw(direction[bx, by])));
					else if (turn < -Math.PI * 0.9 && deltas.Count < 2)
						deltas.Add(new NFDelta(x, y, ToRaw(direction[bx, by]), -1, -1));
				}
			}

			NFMinutiaNeighbor[][] neighbors = new NFMinutiaNeighbor[minutiae.Count][];
			for (int i = 0; i != minutiae.Count; i++)
			{
				List<int> others = new List<int>();
				for (int j = 0; j != minutiae.Count; j++)
					if (j != i) others.Add(j);
				int a = i;
				others.Sort(delegate (int p, int q)
				{
					int c = Distance2(minutiae[a], minutiae[p]).CompareTo(Distance2(minutiae[a], minutiae[q]));
					return c != 0 ? c : p.CompareTo(q);
				});
				neighbors[i] = new NFMinutiaNeighbor[Math.Min(NeighborCount, others.Count)];
				for (int k = 0; k != neighbors[i].Length; k++)
					neighbors[i][k] = new NFMinutiaNeighbor(others[k], CountRidges(pixels, width, mean, block, minutiae[i], minutiae[others[k]]));
			}

			NFRecord record = new NFRecord((ushort)width, (ushort)height, (ushort)Math.Round(horzResolution), (ushort)Math.Round(vertResolution),
				position, impressionType, minutiae.ToArray(), cores.ToArray(), deltas.ToArray(), new NFDoubleCore[0], neighbors);
			return record.ToArray();
		}

		private static int Pixel(byte[] pixels, int width, int x, int y)
		{
			return pixels[y * width + x];
		}

		private static byte ToRaw(double radians)
		{
			int raw = (int)Math.Round(radians * 256 / (2 * Math.PI)) % 256;
			return (byte)(raw < 0 ? raw + 256 : raw);
		}

		private static int Distance2(NFMinutia a, NFMinutia b)
		{
			return (a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y);
		}

		/// <summary>
		/// The dark runs (darker than their block's mean) entered on the straight line from a to b.
		/// </summary>
		private static byte CountRidges(byte[] pixels, int width, double[,] mean, int block, NFMinutia a, NFMinutia b)
		{
			int steps = Math.Max(Math.Abs(a.X - b.X), Math.Abs(a.Y - b.Y));
			int count = 0;
			bool wasDark = true;
			for (int s = 0; s <= steps; s++)
			{
				int x = a.X + (b.X - a.X) * s / Math.Max(1, steps), y = a.Y + (b.Y - a.Y) * s / Math.Max(1, steps);
				int bx = Math.Min(x / block, mean.GetLength(0) - 1), by = Math.Min(y / block, mean.GetLength(1) - 1);
				bool dark = pixels[y * width + x] < mean[bx, by];
				if (dark && !wasDark) count++;
				wasDark = dark;
			}
			return (byte)Math.Min(255, count);
		}
	}
}
