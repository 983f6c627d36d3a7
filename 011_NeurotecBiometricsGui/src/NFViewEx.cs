using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Neurotec;

namespace Neurotec.Biometrics.Gui
{
	public class NFViewEx : NFView
	{
		#region Private fields

		private NIndexPair[] _matchingDetails;

		private int _matchingPairIndex;

		private bool _pathReady;

		private System.Drawing.Color _pathColor = System.Drawing.Color.Crimson;

		private bool _showPath = true;

		private bool _showColorPathMinutiae = true;

		private double _pathMinutiaPenWidth = 2;

		private double _pathLineWidth = 2;

		private int _selectedPathMinutiaIndex1 = -1;

		private int _selectedPathMinutiaIndex2 = -1;

		private NIndexPair[] _coordinates;

		private System.Collections.ArrayList _vertexes;

		private Font _pathMinutiaNumberFont = new Font("Arial", 10, FontStyle.Regular);

		private Color _pathMinutiaNumberColor = System.Drawing.Color.Black;

        private System.Drawing.Color _pathMinutiaNumberBlockColor = System.Drawing.Color.Red;

		private Color _pathMinutiaNumberLineColor = System.Drawing.Color.Red;

		private Color[] _minutiaColors = new Color[] { Color.LightSkyBlue, Color.LightPink, Color.DarkOrange, Color.BurlyWood, Color.Navy };

		private MinutiaNumberDiplayFormat _pathMinutiaDiplayFormat;

		//Pulsing selected minutia

		private bool _pulse;
		private int _pulseInterval = 100;
		private Timer _timer;
		private enum MinutiaPulseState
		{
			state0=1,
			state1,
			state2
		}
		private MinutiaPulseState _pulseState = MinutiaPulseState.state0;

		#endregion

		#region Constructor

		public NFViewEx()
		{
			_matchingDetails = null;
			_pulse = true;
			// DesignMode is normally false in a constructor, because no site is set yet.
			if (!this.DesignMode)
			{
				StartPulsing();
			}
		}

		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Runs on both the dispose and finalizer paths, and the timer is stopped before the
			// base control is released.
			StopPulsing();
			base.Dispose(disposing);
		}

		#endregion

		#region Properties
		/// <summary>
		/// Gets or sets the Mated Minutiae array that was generated during matching.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public NIndexPair[] MatedMinutiae
		{
			get { return _matchingDetails; }
			set
			{
				if (_matchingDetails != value)
				{
					_matchingDetails = value;
					OnMatedMinutiaeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets index of the Mated Minutia array column.
		/// </summary>
		[Category("Behaviour")]
		[DefaultValue(typeof(int), "0")]
		[Description("Index of the Mated Minutia array column.")]
		public int MatedMinutiaeIndex
		{
			get { return _matchingPairIndex; }
			set
			{
				if (_matchingPairIndex != value)
				{
					_matchingPairIndex = value;
					OnMatedMinutiaeIndexChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether selected minutia should pulse.
		/// </summary>
		[Category("Behaviour")]
		[DefaultValue(typeof(bool), "true")]
		[Description("Defines whether selected minutia should pulse.")]
		public bool ShowPathMinutiaPulse
		{
			get { return _pulse; }
			set
			{
				if (_pulse != value)
				{
					_pulse = value;
					OnShowPathMinutiaPulseChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia number block color.
		/// </summary>
		[Description("Path minutia number block color.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Red")]
		public Color PathMinutiaNumberBlockColor
		{
			get { return _pathMinutiaNumberBlockColor; }
			set
			{
				if (_pathMinutiaNumberBlockColor != value)
				{
					_pathMinutiaNumberBlockColor = value;
					OnPathMinutiaNumberBlockColorChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia number line color.
		/// </summary>
		[Description("Path minutia number line color.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Red")]
		public Color PathMinutiaNumberLineColor
		{
			get { return _pathMinutiaNumberLineColor; }
			set
			{
				if (_pathMinutiaNumberLineColor != value)
				{
					_pathMinutiaNumberLineColor = value;
					OnPathMinutiaNumberLineColorChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia color 1.
		/// </summary>
		[Description("Path minutia color 1.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "LightSkyBlue")]
		public Color PathMinutiaColor1
		{
			get { return _minutiaColors[0]; }
			set
			{
				if (_minutiaColors[0] != value)
				{
					_minutiaColors[0] = value;
					OnPathMinutiaColor1Changed(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia color 2.
		/// </summary>
		[Description("Path minutia color 2.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "LightPink")]
		public Color PathMinutiaColor2
		{
			get { return _minutiaColors[1]; }
			set
			{
				if (_minutiaColors[1] != value)
				{
					_minutiaColors[1] = value;
					OnPathMinutiaColor2Changed(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia color 3.
		/// </summary>
		[Description("Path minutia color 3.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "DarkOrange")]
		public Color PathMinutiaColor3
		{
			get { return _minutiaColors[2]; }
			set
			{
				if (_minutiaColors[2] != value)
				{
					_minutiaColors[2] = value;
					OnPathMinutiaColor3Changed(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia color 4.
		/// </summary>
		[Description("Path minutia color 4.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "LimeGreen")]
		public Color PathMinutiaColor4
		{
			get { return _minutiaColors[3]; }
			set
			{
				if (_minutiaColors[3] != value)
				{
					_minutiaColors[3] = value;
					OnPathMinutiaColor4Changed(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia color 5.
		/// </summary>
		[Description("Path minutia color 5.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Navy")]
		public Color PathMinutiaColor5
		{
			get { return _minutiaColors[4]; }
			set
			{
				if (_minutiaColors[4] != value)
				{
					_minutiaColors[4] = value;
					OnPathMinutiaColor5Changed(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia number color.
		/// </summary>
		[Description("Path minutia number color.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Black")]
		public Color PathMinutiaNumberColor
		{
			get { return _pathMinutiaNumberColor; }
			set
			{
				if (_pathMinutiaNumberColor != value)
				{
					_pathMinutiaNumberColor = value;
					OnPathMinutiaNumberColorChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the display format for the minutia number.
		/// </summary>
		[Category("Appearance")]
		[Description("Defines the display format for the minutia number.")]
		public MinutiaNumberDiplayFormat PathMinutiaNumberDiplayFormat
		{
			get { return _pathMinutiaDiplayFormat; }
			set
			{
				if (_pathMinutiaDiplayFormat != value)
				{
					_pathMinutiaDiplayFormat = value;
					OnPathMinutiaNumberDiplayFormatChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path minutia number font.
		/// </summary>
		[Description("Path minutia number font.")]
		[Category("Appearance")]
		public Font PathMinutiaNumberFont
		{
			get { return _pathMinutiaNumberFont; }
			set
			{
				if (_pathMinutiaNumberFont != value)
				{
					_pathMinutiaNumberFont = value;
					OnPathMinutiaNumberFontChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the color of the path.
		/// </summary>
		[Description("The color of the path.")]
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "Magenta")]
		public Color PathColor
		{
			get { return _pathColor; }
			set
			{
				if (_pathColor != value)
				{
					_pathColor = value;
					OnPathColorChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets width of the path line.
		/// </summary>
		[Category("Appearance")]
		[Description("Width of the path line.")]
		[DefaultValue(typeof(double), "2")]
		public double PathWidth
		{
			get { return _pathLineWidth; }
			set
			{
				if (_pathLineWidth != value)
				{
					// Tests the current width, not the new value, so zero or negative widths are
					// accepted.
					if (_pathLineWidth > 0)
					{
						_pathLineWidth = value;
						OnPathWidthChanged(EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the control should show the path.
		/// </summary>
		[DefaultValue(typeof(bool), "true")]
		[Category("Appearance")]
		[Description("Defines whether the control should show the path.")]
		public bool ShowPath
		{
			get { return _showPath; }
			set
			{
				if (_showPath != value)
				{
					_showPath = value;
					OnShowPathChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets whether the control should color the path minutiae.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(bool), "true")]
		[Description("Defines whether the control should color the path minutiae.")]
		public bool ShowColorPathMinutiae
		{
			get { return _showColorPathMinutiae; }
			set
			{
				if (_showColorPathMinutiae != value)
				{
					_showColorPathMinutiae = value;
					OnShowColorPathMinutiaeChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Gets or sets the path.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public NIndexPair[] Path
		{
			get { return _coordinates; }
			set
			{
				if (_coordinates != value)
				{
					// Setting the path directly marks it ready whenever it is not null.
					// PreparePath is not run, so the caller must supply pairs already holding
					// mated-array positions.
					_pathReady = false;
					_coordinates = value;
					if (value != null)
						_pathReady = true;
					OnPathChanged(EventArgs.Empty);
				}
			}
		}

		#endregion

		#region Events
		public event EventHandler PathChanged;
		public event EventHandler MatedMinutiaeChanged;
		public event EventHandler ShowPathMinutiaPulseChanged;
		public event EventHandler PathMinutiaNumberBlockColorChanged;
		public event EventHandler PathMinutiaNumberLineColorChanged;
		public event EventHandler PathMinutiaColor1Changed;
		public event EventHandler PathMinutiaColor2Changed;
		public event EventHandler PathMinutiaColor3Changed;
		public event EventHandler PathMinutiaColor4Changed;
		public event EventHandler PathMinutiaColor5Changed;
		public event EventHandler PathMinutiaNumberColorChanged;
		public event EventHandler PathMinutiaNumberDiplayFormatChanged;
		public event EventHandler PathMinutiaNumberFontChanged;
		public event EventHandler PathColorChanged;
		public event EventHandler PathWidthChanged;
		public event EventHandler ShowPathChanged;
		public event EventHandler ShowColorPathMinutiaeChanged;
		public event EventHandler MatedMinutiaeIndexChanged;
		public event EventHandler SelectedPathMinutiaIndexChanged;
		#endregion

		#region Pulsing Minutia

		private void StartPulsing()
		{
			if (_pulse)
			{
				// Each call builds a new timer. StopPulsing only stops it and does not dispose it.
				_timer = new Timer();
				_timer.Interval = _pulseInterval;
				_timer.Tick += new EventHandler(TimerOnTick);
				_timer.Start();
			}

		}

		private void StopPulsing()
		{
			if (_timer != null)
			{
				_timer.Stop();
			}
		}

		/// <summary>
		/// The state only advances while a minutia is selected and a template is loaded. Even so,
		/// the control repaints on every tick, forcing a synchronous paint every _pulseInterval ms.
		/// </summary>
		private void TimerOnTick(Object obj, EventArgs e)
		{
			if (selectedMinutiaIndex != -1 && template != null)
			{
				switch (_pulseState)
				{
					case MinutiaPulseState.state0:
						_pulseState = MinutiaPulseState.state1;
						break;
					case MinutiaPulseState.state1:
						_pulseState = MinutiaPulseState.state2;
						break;
					case MinutiaPulseState.state2:
						_pulseState = MinutiaPulseState.state0;
						break;
					default:
						break;
				}
			}
			Invalidate();
			Update();
		}

		#endregion 

		#region Path
		/// <summary>
		/// Calculates distance between two minutia in the minutia array.
		/// This function is used for sorting minutia for drawing.
		/// </summary>
		/// <param name="minutia">Minutia array which contains all minutia whose indexes are in Mated Minutiae array. </param>
		/// <param name="i">Index of the first minutia in the minutia array.</param>
		/// <param name="j">Index of the second minutia in the minutia array.</param>
		/// <returns>Minutia distance</returns>
		private int Distance(IList minutia, int i, int j)
		{
			NFMinutia first = (NFMinutia)minutia[i];
			NFMinutia second = (NFMinutia)minutia[j];
			// Squared Euclidean distance, left without a square root because it is only compared.
			// For example (3,4) against (0,0) gives 9 + 16 = 25.
			double result = Math.Pow((double)(first.X - second.X), (double)2) + Math.Pow((double)(first.Y - second.Y), (double)2);
			return (int)Math.Round(result);
		}

		/// <summary>
		/// Prepares path to be drawn.
		/// </summary>
		public void PreparePath()
		{
			if (_matchingDetails != null && this.template != null)
			{
				_pathReady = false;

				NFRecord.MinutiaCollection minutiaArray = this.template.Minutiae;
				NIndexPair[] matchingDetails = _matchingDetails;
				//this allows to sort this array
				System.Collections.ArrayList sorted = new System.Collections.ArrayList();
				//filling the index array - all indexes pointing to matching minutia
				System.Collections.ArrayList rawIndexes = new System.Collections.ArrayList();
				for (int i = 0; i < matchingDetails.Length; i++)
				{
					if (this._matchingPairIndex == 0)
						rawIndexes.Add(matchingDetails[i].Index1);
					else
						rawIndexes.Add(matchingDetails[i].Index2);
				}
				//here all the pairs go

				System.Collections.ArrayList preparedArray = new System.Collections.ArrayList();

				// Seeds the chain with the middle entry of the mated list. An empty list leaves
				// the chain unseeded and gives an empty path.
				if (rawIndexes.Count > 0)
				{
					sorted.Add(rawIndexes[rawIndexes.Count / 2]);
					rawIndexes.RemoveAt(rawIndexes.Count / 2);
				}

				// Each pass grows the chain by the unplaced minutia closest to any placed one,
				// giving a nearest-neighbour spanning tree. A pass that finds nothing (only zero
				// distances left) ends the loop, as every remaining minutia sits on a placed one.
				while (rawIndexes.Count > 0)
				{
					int minDistance = 999999;
					int secondIndex = -1;
					int firstIndex = -1;
					int rawIndexOfFirstIndex = -1;
					for (int i = 0; i < sorted.Count; i++)
					{
						for (int j = 0; j < rawIndexes.Count; j++)
						{
							int d = this.Distance(minutiaArray, (int)sorted[i], (int)rawIndexes[j]);
							// A squared distance of zero is skipped so that a minutia at the same
							// position as a placed one never joins the tree through that pair.
							if (d != 0 && (rawIndexOfFirstIndex == -1 || d < minDistance))
							{
								minDistance = d;
								firstIndex = (int)sorted[i];
								secondIndex = (int)rawIndexes[j];
								rawIndexOfFirstIndex = j;
							}
						}
					}
					if (rawIndexOfFirstIndex != -1)
					{
						preparedArray.Add(new NIndexPair(firstIndex, secondIndex));
						sorted.Add(secondIndex);
						rawIndexes.RemoveAt(rawIndexOfFirstIndex);
					}
					else
						break;
				}
				// Pairs so far hold template minutia indexes. PreparePathArray turns them into
				// positions in the mated array, which OnPaint and VertexOnPaint use to index
				// pairs.
				_coordinates = PreparePathArray(preparedArray, this._matchingDetails);
				_pathReady = true;
				OnPathChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Rewrites each pair's minutia indexes into the position j of the matching entry in the
		/// pairs array, looking at Index1 or Index2 according to _matchingPairIndex. For a
		/// duplicate minutia index the last j wins, and a value with no match stays as it was.
		/// </summary>
		private NIndexPair[] PreparePathArray(ArrayList array, NIndexPair[] pairs)
		{
			NIndexPair[] result = null;

			if (array != null)
			{
				result = new NIndexPair[array.Count];
				for (int i = 0; i < array.Count; i++)
				{
					NIndexPair pair = (NIndexPair)array[i];
					int index1 = pair.Index1, index2 = pair.Index2;
					// Both tests run on every j against the original minutia indexes, so a
					// rewritten value is not matched again.
					for (int j = 0; j < pairs.Length; j++)
					{
						if (_matchingPairIndex == 0)
						{
							if (pairs[j].Index1 == index1)
								pair.Index1 = j;
							if (pairs[j].Index1 == index2)
								pair.Index2 = j;
						}
						else
						{
							if (pairs[j].Index2 == index1)
								pair.Index1 = j;
							if (pairs[j].Index2 == index2)
								pair.Index2 = j;
						}
					}
					array[i] = pair;
				}
			}

			// This loop runs outside the null check, so a null array throws here rather than
			// returning null.
			for (int i = 0; i < array.Count; i++)
				result[i] = (NIndexPair)array[i];
			return result;
		}

		/// <summary>
		/// Sorted by vertex number only, so _vertexes.Sort() in OnPaint orders the numbered boxes
		/// by mated-array position.
		/// </summary>
		private struct VertexColor : IComparable
		{
			public int vertex;
			public System.Drawing.Color color;

			#region IComparable Members

			public int CompareTo(object obj)
			{
				VertexColor temp = (VertexColor)obj;
				return this.vertex.CompareTo(temp.vertex);
			}

			#endregion
		}

		private NFViewEx.VertexColor SearchForVertex(System.Collections.ArrayList list, int index)
		{
			NFViewEx.VertexColor vc = new NFViewEx.VertexColor();
			// A vertex of -1 means not found. Valid vertexes are indexes of 0 or more.
			vc.vertex = -1;

			if (list != null)
			{
				foreach (NFViewEx.VertexColor temp in list)
				{
					if (temp.vertex == index)
					{
						vc = temp;
						break;
					}
				}
			}

			return vc;
		}

		/// <summary>
		/// Adds any missing vertex of an edge to the list with a palette colour chosen by index
		/// modulo the palette length, for example index 7 with 5 colours gives colour 2. When that
		/// colour equals the other end's colour it moves one slot on, so the two ends of an edge
		/// differ. Vertexes already listed keep their colour.
		/// </summary>
		private void ColorVertexes(System.Collections.ArrayList vertexes, int index1, int index2)
		{
			NFViewEx.VertexColor v1;
			NFViewEx.VertexColor v2;

			v1.vertex = -1;
			v2.vertex = -1;

			v1 = this.SearchForVertex(vertexes, index1);
			v2 = this.SearchForVertex(vertexes, index2);

			if (v1.vertex == -1 && v2.vertex == -1)
			{
				//both vertexes haven't been found	

				//put first one down
				v1.vertex = index1;
				v1.color = this._minutiaColors[index1 % this._minutiaColors.Length];

				//put second one dawn
				v2.vertex = index2;
				Color temp = this._minutiaColors[index2 % this._minutiaColors.Length];
				if (temp == v1.color)
					v2.color = this._minutiaColors[(index2 + 1) % this._minutiaColors.Length];
				else
					v2.color = temp;

				//add both to the list
				vertexes.Add(v1);
				vertexes.Add(v2);
			}

			// This check also runs after the block above has set both vertexes. By then neither is
			// -1, so it adds nothing twice.
			if (v1.vertex == -1 || v2.vertex == -1)
			{
				//one of vertexes has been found

				if (v1.vertex == -1)
				{
					//we have to put vertex1 down 

					v1.vertex = index1;
					Color temp = this._minutiaColors[index1 % this._minutiaColors.Length];
					//check if the same color has already benn assigned to another vertex
					if (temp == v2.color)
						v1.color = this._minutiaColors[(index1 + 1) % this._minutiaColors.Length];
					else
						v1.color = temp;

					vertexes.Add(v1);
				}

				if (v2.vertex == -1)
				{
					//we have to put vertex2 down

					v2.vertex = index2;
					Color temp = this._minutiaColors[index2 % this._minutiaColors.Length];
					if (temp == v1.color)
						v2.color = this._minutiaColors[(index2 + 1) % this._minutiaColors.Length];
					else
						v2.color = temp;

					vertexes.Add(v2);
				}
			}
			//we assume that both vertexes have been found in the system.collection.arraylist called "vertexes"
		}

		private void DrawMinutia2(NFMinutia minutia, Pen pen, Graphics g, bool isHovered)
		{
			// All sizes scale with zoom. Positions also scale by resolution over 500, so they line
			// up with the path lines drawn in OnPaint.
			float len = 7.0F * zoom; // Radius of the minutia where has not direction
			float lenHalf = len / 2;

			float hoverLen = 13.0F * zoom;
			float hoverLenHalf = hoverLen / 2;

			// The direction line extends past the circle radius. The constant 2 is added after
			// scaling, so it does not change with zoom.
			float lenLine = 10.0F * zoom + (2); // Length of the direction line of the  minutia

			float x = minutia.X * zoom * horzResolution / 500f, y = minutia.Y * zoom * vertResolution / 500f;

			g.DrawEllipse(pen, x - lenHalf, y - lenHalf, len, len);
			if (isHovered)
				g.DrawEllipse(pen, x - hoverLenHalf, y - hoverLenHalf, hoverLen, hoverLen);

			double angle = minutia.Angle;
			// The angle is used directly as radians in Cos and Sin.
			float incX = (float)(lenLine * Math.Cos(angle));
			float incY = (float)(lenLine * Math.Sin(angle));

			g.DrawLine(pen, x, y, x + incX, y + incY);
		}

		/// <summary>
		/// Draws one of three rings, 1, 2 or 3 times the base diameter, picked by _pulseState. The
		/// timer steps through the states, so the ring appears to pulse. Nothing is drawn without a
		/// live timer.
		/// </summary>
		private void DrawPulseMinutia(Graphics g, Pen sPen, int index, float x, float y)
		{
			//drawing pulsing selected minutia if the apropriate property is set
			if (_pulse && _timer != null && index == selectedMinutiaIndex)
			{
				float len = 7.0F * zoom;
				float lenHalf = len / 2;

				if (_pulseState == MinutiaPulseState.state0)
					g.DrawEllipse(sPen, x - lenHalf, y - lenHalf, len, len);
				if (_pulseState == MinutiaPulseState.state1)
					g.DrawEllipse(sPen, x - 2 * lenHalf, y - 2 * lenHalf, 2 * len, 2 * len);
				if (_pulseState == MinutiaPulseState.state2)
					g.DrawEllipse(sPen, x - 3 * lenHalf, y - 3 * lenHalf, 3 * len, 3 * len);
			}
		}

		private void DrawVertexNumber(Graphics g, VertexColor vertex, float x, float y)
		{
			using (Brush tBrush = new SolidBrush(_pathMinutiaNumberColor))
			{
				g.DrawString(vertex.vertex.ToString(), _pathMinutiaNumberFont, tBrush, x, y);
			}
		}

		private void DrawVertexNumber(Graphics g, VertexColor vertex, float x, float y, float height, float width, System.Drawing.StringFormat format)
		{
			using (Brush tBrush = new SolidBrush(_pathMinutiaNumberColor))
			{
				g.DrawString(vertex.vertex.ToString(), _pathMinutiaNumberFont, tBrush, new RectangleF(x, y, width, height), format);
			}
		}

		private void DrawBoxedNumberWithLine(Graphics g, Brush bBrush, Pen pPen, float top, float left, float height, float width, float minX, float minY)
		{
			////draw small solde rectangle at the border of the display area
			g.FillRectangle(bBrush, left, top, width, height);

			////draw staight line between this square and corespondig point in fingerprint
			float markLineX1 = 0, markLineTop = top + (height / 2);

			// The line starts from the box edge nearer the minutia, the left edge when the point
			// lies left of the box.
			markLineX1 = (minX < left) ? (left) : (left + width);

			g.DrawLine(pPen, markLineX1, markLineTop, minX, minY);
		}

		private void VertexOnPaint(Graphics g, System.Collections.ArrayList vertexes, IList minutiae, NIndexPair[] pairs)
		{
			float correctedZoom = this.zoom;
			float mDist = 5f * correctedZoom;
			//used for focusing minutia in matedminutiae
			int minutiaIndex = -1;
			VertexColor mainVertex = new VertexColor();
			mainVertex.color = System.Drawing.Color.Black;

			//used for controling volume of rectangles on top and bottom of image
			int halfMinuties =	 0; 
			float width = 0, height = 0;
			float left = mDist, right = left;
			float bottom = 0, top = bottom;
			float leftCount = 0, rightCount = 0;
			float direction = 0;
			
			float outWidth = this.Width * correctedZoom;

			if (_pathMinutiaDiplayFormat == MinutiaNumberDiplayFormat.CloseToFingerprint || _pathMinutiaDiplayFormat == MinutiaNumberDiplayFormat.Both)
			{
				//establish view width

				float imageHeight = 0;
				if (this.Image == null)
				{
					if (this.ResultImage == null)
						imageHeight = this.Height * correctedZoom;
					else
					{
						imageHeight = this.ResultImage.Height * correctedZoom;
						outWidth = this.ResultImage.Width * correctedZoom;
					}
				}
				else
				{
					imageHeight = this.Image.Height * correctedZoom;
					outWidth = this.Image.Width * correctedZoom;
				}

				int vertexCont = vertexes.Count;
				// Boxes are split between the left and right columns, so each column holds up to
				// half the vertexes, rounded up. For example 7 vertexes gives 4 per column.
				halfMinuties = (int)System.Math.Ceiling((double)(vertexCont / (double)2));

				// The box height fills the image height minus the gaps around the boxes. For
				// example an image 400 high with 4 boxes and mDist 5 gives (400 - 25) / 4 = 93.75,
				// which is capped at 30. The leftover space is then split evenly above and below
				// the column. With no vertexes this divides by zero.
				height = (imageHeight - (mDist * (halfMinuties + 1))) / (halfMinuties);
				if (height > 30)
				{
					height = 30;
					float freeHeight = height * halfMinuties + (halfMinuties + 1) * mDist;
					bottom = top = (imageHeight - freeHeight) / 2;
				}
				
				// Boxes keep a 1.7 width-to-height ratio, and the font is sized in pixels to the
				// box height so a number fills its box.
				width = (float)(1.7 * height);

				//setting font
				this._pathMinutiaNumberFont = new Font(this._pathMinutiaNumberFont.FontFamily, height, this._pathMinutiaNumberFont.Style, GraphicsUnit.Pixel);
			}

			///establishing rightBound of the data

			right = outWidth - mDist - width;
			float halfWidth = outWidth / 2;


			////finding appropriate minutiae based on value of selectedMinutiaIndex

			foreach (VertexColor vertex in vertexes)
			{
				bool isHovered = false;
				NFMinutia minutia;
				if (_matchingPairIndex == 0)
				{
					// Only the first vertex matching the selected minutia is taken as the main
					// vertex. Its partner index in the other print is recorded for
					// SelectedPathMinutiaIndexChanged.
					if ((minutiaIndex == -1) && (pairs[vertex.vertex].Index1 == selectedMinutiaIndex))
					{
						minutiaIndex = pairs[vertex.vertex].Index1;
						_selectedPathMinutiaIndex2 = pairs[vertex.vertex].Index2;
						mainVertex = vertex;
					}
					minutia = (NFMinutia)minutiae[pairs[vertex.vertex].Index1];
					isHovered = pairs[vertex.vertex].Index1 == hoveredMinutiaIndex;

				}
				else
				{
					if ((minutiaIndex == -1) && (pairs[vertex.vertex].Index2 == selectedMinutiaIndex))
					{
						minutiaIndex = pairs[vertex.vertex].Index2;
						_selectedPathMinutiaIndex2 = pairs[vertex.vertex].Index1;
						mainVertex = vertex;
					}
					minutia = (NFMinutia)minutiae[pairs[vertex.vertex].Index2];
					isHovered = pairs[vertex.vertex].Index2 == hoveredMinutiaIndex;
				}

				float x = minutia.X * correctedZoom * horzResolution / 500f, y1 = minutia.Y * correctedZoom * vertResolution / 500f;


				if (_showColorPathMinutiae == true)
				{
					//drawing specified pen with specified color
					using (Pen penColor = new Pen(vertex.color, (float)(this.zoom * this._pathMinutiaPenWidth)))
					{
						DrawMinutia2(minutia, penColor, g, isHovered);
					}
				}

				if (_pathMinutiaDiplayFormat != MinutiaNumberDiplayFormat.DontDisplay)
				{
					//red number next to the minutia
					if (_pathMinutiaDiplayFormat == MinutiaNumberDiplayFormat.CloseToMinutia || _pathMinutiaDiplayFormat == MinutiaNumberDiplayFormat.Both)
						DrawVertexNumber(g, vertex, x + 2, y1 + 2);

					if (_pathMinutiaDiplayFormat == MinutiaNumberDiplayFormat.CloseToFingerprint || _pathMinutiaDiplayFormat == MinutiaNumberDiplayFormat.Both)
					{

						// Vertexes left of centre fill the left column first, and those on the
						// right fill the right column first. When a column is full the box spills
						// into the other one.
						if (x < halfWidth)
						{
							if (leftCount >= halfMinuties)
								//if left rectangle column is full - we raise the y coordinate
							{
								top += mDist;
								direction = 2;
							}
							else
							{
								bottom += mDist;
								direction = 1;
							}
						}
						else
						{
							if (rightCount >= halfMinuties)
							{
								bottom += mDist;	
								direction = 1;
							}
							else
							{
								top += mDist;
								direction = 2;
							}
						}

						////drawing small box at the sides of the fingerprint image and line of the point to the fp
						Brush tBrush = new SolidBrush(this._pathMinutiaNumberBlockColor);
						Pen pPen = new Pen(this._pathMinutiaNumberLineColor, this.zoom);

						////drawing actual number of the minutua in the box with preparation
						StringFormat format = new StringFormat();
						format.Alignment = StringAlignment.Center;
						format.LineAlignment = StringAlignment.Center;

						////left - right split
						if (direction == 1)
						{
							DrawBoxedNumberWithLine(g, tBrush, pPen, bottom, left, height, width, x, y1);
							DrawVertexNumber(g,vertex, left, bottom, height, width, format);
	
							bottom += height;
							leftCount++;
						}
						else
						{
							DrawBoxedNumberWithLine(g, tBrush, pPen, top, right, height, width, x, y1);
							DrawVertexNumber(g, vertex, right, top, height, width, format);
							
							top += height;
							rightCount++;
						}

						tBrush.Dispose();
						pPen.Dispose();
					}
				}
			}

			////drawing actual pulsing minutia
			if (minutiaIndex != -1 && _pulse == true)
			{
				Color c = System.Drawing.Color.Black;
				float f = 0;
				if (_showColorPathMinutiae == false)
				{
					c = this.SelectedMinutiaColor;
					f = this.zoom;
				}
				else
				{
					c = mainVertex.color;
					f = (float)this._pathMinutiaPenWidth * this.zoom;
				}
				using (Pen sPen = new Pen(c, f))
				{
					NFMinutia minutia = (NFMinutia)minutiae[minutiaIndex];
					float x = minutia.X * correctedZoom * horzResolution / 500f;
					float y1 = ((NFMinutia)minutiae[minutiaIndex]).Y * correctedZoom * vertResolution / 500f;
					DrawPulseMinutia(g, sPen, minutiaIndex, x, y1);
				}
			}

			// The event fires only when the selected path minutia changes. It also calls
			// Invalidate, which sets up a repaint right after this paint.
			if (minutiaIndex != _selectedPathMinutiaIndex1)
			{
				_selectedPathMinutiaIndex1 = minutiaIndex;
				if (minutiaIndex == -1)
					_selectedPathMinutiaIndex2 = -1;

				PathMinutiaEventArgs e = new PathMinutiaEventArgs(this._selectedPathMinutiaIndex2);
				OnSelectedPathMinutiaIndexChanged(e);
			}
		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// Painting needs a prepared path, mated pairs, coordinates and a template.
			if(this.ShowPath && !this.DesignMode && _pathReady && _matchingDetails != null && _coordinates != null && this.template != null)
			{
				Graphics g = e.Graphics;
				using (Pen pen = new Pen(_pathColor, (int)(this.zoom * this._pathLineWidth)))
				{
					IList minutiae = this.template.Minutiae;
					NIndexPair[] pairs = this._matchingDetails;

					// The vertex list is rebuilt on every paint, so colours always follow the
					// current palette and path.
					_vertexes = new ArrayList();

					int i1 = -1;
					int i2 = -1;
					foreach (NIndexPair pair in _coordinates)
					{
						NFMinutia m1;
						NFMinutia m2;
						if(_matchingPairIndex == 0)
						{
							i1 = pair.Index1;
							i2 = pair.Index2;
							m1 = (NFMinutia)minutiae[pairs[pair.Index1].Index1];
							m2 = (NFMinutia)minutiae[pairs[pair.Index2].Index1];
						}
						else
						{
							i1 = pair.Index1;
							i2 = pair.Index2;
							m1 = (NFMinutia)minutiae[pairs[pair.Index1].Index2];
							m2 = (NFMinutia)minutiae[pairs[pair.Index2].Index2];
						}

						this.ColorVertexes(this._vertexes, i1, i2);

						// Both ends use the horizontal resolution, while DrawMinutia2 uses the
						// vertical one for y. The two agree only when the resolutions are equal.
						float coef = zoom * horzResolution / 500f;
						float startX = m1.X * coef, startY = m1.Y * coef;
						float endeX = m2.X * coef, endeY = m2.Y * coef;

						g.DrawLine(pen, startX, startY, endeX, endeY);

					}

					// Sorting happens after all edges are coloured, so box order does not depend
					// on the order of the path.
					this._vertexes.Sort();

					this.VertexOnPaint(g, this._vertexes, minutiae, pairs);
				}
			}
		}

		#region Event processing
		private void OnSelectedPathMinutiaIndexChanged(PathMinutiaEventArgs e)
		{
			Invalidate();
			if (SelectedPathMinutiaIndexChanged != null)
				SelectedPathMinutiaIndexChanged(this, e);
		}

		private void OnMatedMinutiaeChanged(EventArgs e)
		{
			Invalidate();
			if (MatedMinutiaeChanged != null)
				MatedMinutiaeChanged(this, e);
		}

		private void OnPathChanged(EventArgs e)
		{
			Invalidate();
			if (PathChanged != null)
				PathChanged(this, e);
		}

		private void OnShowPathMinutiaPulseChanged(EventArgs e)
		{
			Invalidate();
			if (ShowPathMinutiaPulseChanged != null)
				ShowPathMinutiaPulseChanged(this, e);
		}

		private void OnPathMinutiaNumberBlockColorChanged(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaNumberBlockColorChanged != null)
				PathMinutiaNumberBlockColorChanged(this, e);
		}
		private void OnPathMinutiaNumberLineColorChanged(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaNumberLineColorChanged != null)
				PathMinutiaNumberLineColorChanged(this, e);
		}
		private void OnPathMinutiaColor1Changed(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaColor1Changed != null)
				PathMinutiaColor1Changed(this, e);
		}
		private void OnPathMinutiaColor2Changed(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaColor2Changed != null)
				PathMinutiaColor2Changed(this, e);
		}
		private void OnPathMinutiaColor3Changed(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaColor3Changed != null)
				PathMinutiaColor3Changed(this, e);
		}
		private void OnPathMinutiaColor4Changed(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaColor4Changed != null)
				PathMinutiaColor4Changed(this, e);
		}
		private void OnPathMinutiaColor5Changed(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaColor5Changed != null)
				PathMinutiaColor5Changed(this, e);
		}
		private void OnPathMinutiaNumberColorChanged(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaNumberColorChanged != null)
				PathMinutiaNumberColorChanged(this, e);
		}
		private void OnPathMinutiaNumberDiplayFormatChanged(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaNumberDiplayFormatChanged != null)
				PathMinutiaNumberDiplayFormatChanged(this, e);
		}
		private void OnPathMinutiaNumberFontChanged(EventArgs e)
		{
			Invalidate();
			if (PathMinutiaNumberFontChanged != null)
				PathMinutiaNumberFontChanged(this, e);
		}
		private void OnPathColorChanged(EventArgs e)
		{
			Invalidate();
			if (PathColorChanged != null)
				PathColorChanged(this, e);
		}
		private void OnPathWidthChanged(EventArgs e)
		{
			Invalidate();
			if (PathWidthChanged != null)
				PathWidthChanged(this, e);
		}
		private void OnShowPathChanged(EventArgs e)
		{
			Invalidate();
			if (ShowPathChanged != null)
				ShowPathChanged(this, e);
		}
		private void OnShowColorPathMinutiaeChanged(EventArgs e)
		{
			Invalidate();
			if (ShowColorPathMinutiaeChanged != null)
				ShowColorPathMinutiaeChanged(this, e);
		}
		private void OnMatedMinutiaeIndexChanged(EventArgs e)
		{
			Invalidate();
			if (MatedMinutiaeIndexChanged != null)
				MatedMinutiaeIndexChanged(this, e);
		}
		#endregion
	}
}
