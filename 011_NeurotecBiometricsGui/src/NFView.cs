/*
 * A Windows Forms control that paints a fingerprint bitmap and overlays the features of an
 * NFRecord template: minutiae, cores, deltas and double cores. OnDataChanged sets one shared
 * resolution and size from the image, result image and template. Drawing and hit testing then
 * convert feature coordinates by zoom × resolution / 500. Mouse moves hit-test features to update
 * hover indexes, and mouse clicks update the selected index. Property setters store the new value,
 * recompute geometry or invalidate, and raise a matching change event, so repainting follows every
 * state change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;

using SQLine = System.Math;

#pragma warning disable 1591
namespace Neurotec.Biometrics.Gui
{
	public class NFView : Control
	{
		#region Object Management
		
		/// <summary>
		/// Hit-test radii per feature kind; the GetXAtScreenPoint methods scale them by zoom and by
		/// the shared resolutions.
		/// </summary>
		const int minutiaSelectRadius = 3;
		const int coreSelectRadius = 5;
		const int deltaSelectRadius = 5;
		const int doubleCoreSelectRadius = 5;
		
		/// <summary>
		/// Overlay sizes in pixels at zoom 1. DrawMinutia passes minutiaDrawRadius and
		/// minutiaDrawRadius2 as the full width and height of its circles, so they act as
		/// diameters.
		/// </summary>
		protected const int minutiaDrawRadius = 7;
		protected const int minutiaDrawRadius2 = 13;
		protected const int minutiaDrawLineLength = 10;
		const int coreDrawLineLength = 15;
		const int deltaDrawLineLength = 15;

		protected System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The control has no data yet, so width and height are 0 and UpdateViewSize yields a zero
		/// view size and only invalidates.
		/// </summary>
		public NFView()
		{			
    		// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Together these three styles make all painting happen in OnPaint into an off-screen
			// buffer, with no separate background erase, which avoids flicker when hover changes
			// repaint often.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.UserPaint, true);

			UpdateViewSize();
		}

		/// <summary>
		/// The tooltip is created with the components container, so disposing components in Dispose
		/// also releases it.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            this.toolTip = new System.Windows.Forms.ToolTip(components);
			this.BackColor = SystemColors.Control;
			this.Size = new System.Drawing.Size(284, 358);
        }
		#endregion

		#region Data Management
        
		/// <summary>
		/// The template that OnPaint, the hit tests, the selection setters and ShowToolTip all
		/// read; every template lookup needs it to be non-null.
		/// </summary>
		protected NFRecord template = null;

		/// <summary>
		/// The shared output resolution and the view size in pixels at that resolution, set by
		/// OnDataChanged. They stay 0 until Image, ResultImage or Template is first assigned.
		/// </summary>
		protected float horzResolution = 0;
		protected float vertResolution = 0;
		float width = 0;
		float height = 0;

		/// <summary>
		/// The view size at the current zoom, rounded up; applied to Size when AutoSize is on.
		/// </summary>
		int viewWidth = 0;
		int viewHeight = 0;

		private ToolTip toolTip;

		/// <summary>
		/// Raises the change event only on a real change, so mouse moves within the same feature
		/// cause no repaint or tooltip reset.
		/// </summary>
		private void SetHoveredMinutiaIndex(int value)
		{
			if (hoveredMinutiaIndex != value)
			{
				hoveredMinutiaIndex = value;
                OnHoveredMinutiaIndexChanged(EventArgs.Empty);
            }
		}

		private void SetHoveredCoreIndex(int value)
		{
			if (hoveredCoreIndex != value)
			{
				hoveredCoreIndex = value;
				OnHoveredCoreIndexChanged(EventArgs.Empty);
			}
		}

		private void SetHoveredDeltaIndex(int value)
		{
			if (hoveredDeltaIndex != value)
			{
				hoveredDeltaIndex = value;
				OnHoveredDeltaIndexChanged(EventArgs.Empty);
			}
		}

		private void SetHoveredDoubleCoreIndex(int value)
		{
			if (hoveredDoubleCoreIndex != value)
			{
				hoveredDoubleCoreIndex = value;
				OnHoveredDoubleCoreIndexChanged(EventArgs.Empty);
			}
		}

		/// <summary>
		/// Clears the selected and hovered minutia indexes and does nothing when minutia is false.
		/// Both fields are reset before either event is raised, so handlers of the first event
		/// already see both at -1.
		/// </summary>
		private void ResetSelectionIndexes(bool minutia)
		{
			bool minutiaChanged = false, minutiaHoverChanged = false;

			if (minutia)
			{
				if (selectedMinutiaIndex != -1)
				{
					selectedMinutiaIndex = -1;
					minutiaChanged = true;
				}
				if (hoveredMinutiaIndex != -1)
				{
					hoveredMinutiaIndex = -1;
					minutiaHoverChanged = true;
				}
			}

			if (minutia)
			{
				if (minutiaChanged)
				{
					OnSelectedMinutiaIndexChanged(EventArgs.Empty);
				}
				if (minutiaHoverChanged)
				{
					OnHoveredMinutiaIndexChanged(EventArgs.Empty);
				}
			}
		}
		
		/// <summary>
		/// Called when ShowMinutiae is turned off.
		/// </summary>
		private void ResetMinutiaSelectionIndexes()
		{
			ResetSelectionIndexes(true);
		}

		/// <summary>
		/// Only the minutia indexes are cleared; the core, delta and double-core indexes keep their
		/// values.
		/// </summary>
		private void ResetSelectionIndexes()
		{
			ResetSelectionIndexes(true);
		}
        
		/// <summary>
		/// Draws a core as a square centred on its point, plus a larger square when hovered, plus a
		/// direction line. At zoom 1, selRadius is 7.5 and r is Math.Round(7.5) = 8, giving a
		/// 16-pixel square. A hovered core adds round(11.25) = 11, a 22-pixel square.
		/// </summary>
		private void DrawCore(NFCore core, Pen pen, Graphics g, bool isHovered)
        {
            float selRadius = deltaDrawLineLength * zoom / 2.0f;
            
			// Converts template coordinates to view pixels. For example, with horzResolution 500
			// and zoom 2, X = 100 maps to 200 pixels.
			float x = core.X * zoom * horzResolution / 500.0f;
            float y = core.Y * zoom * vertResolution / 500.0f;

			int r = (int)SQLine.Round(selRadius);
			
			// Despite its name, this point is the square's top-left corner.
			Point center = new Point((int)(x - r), (int)(y - r));

			int diameter = r * 2;

			g.DrawRectangle(pen, new Rectangle(center, new Size(diameter, diameter)));
			
			if (isHovered)
			{
				const double delta = 1.5;
				r = (int)SQLine.Round(selRadius * delta);
				center = new Point((int)(x - r), (int)(y - r));
				diameter = r * 2;
				g.DrawRectangle(pen, new Rectangle(center, new Size(diameter, diameter)));
			}

			// The line is skipped when RawAngle is -1 or Angle is NaN. Angle goes straight into
			// Cos and Sin as radians, and the screen y axis points down, so positive angles turn
			// clockwise. At zoom 1 the line is 15 pixels long.
			if (core.RawAngle != -1 && !Double.IsNaN(core.Angle))
			{
				double angle = core.Angle;
				float dx = (float)(selRadius * 2 * SQLine.Cos(angle));
				float dy = (float)(selRadius * 2 * SQLine.Sin(angle));
                g.DrawLine(pen, x, y, x + dx, y + dy);
			}
		}

		/// <summary>
		/// Draws a double core as a circle, plus a larger circle when hovered. The hovered radius
		/// is scaled from the already rounded r: at zoom 1, r = 8 and the hovered radius is 12,
		/// giving diameters 16 and 24.
		/// </summary>
		private void DrawDoubleCore(NFDoubleCore core, Pen pen, Graphics g, bool isHovered)
		{
            float selRadius = deltaDrawLineLength * zoom / 2.0f;
            
			float x = core.X * zoom * horzResolution / 500.0f;
            float y = core.Y * zoom * vertResolution / 500.0f;
            
			int r = (int)SQLine.Round(selRadius);
			int diameter = r * 2;

            g.DrawEllipse(pen, x - r, y - r, diameter, diameter);
			
			if (isHovered)
			{
				const double delta = 1.5;
				r = (int)SQLine.Round(r * delta);
				diameter = r * 2;
				g.DrawEllipse(pen, x - r, y - r, diameter, diameter);
			}
		}

		/// <summary>
		/// Draws a delta as an equilateral triangle with its apex up and circumradius max, then up
		/// to three direction lines. At zoom 1, max = 8, delX = round(6.93) = 7 and delY = 4,
		/// giving the points (x, y−8), (x−7, y+4) and (x+7, y+4).
		/// </summary>
		private void DrawDelta(NFDelta delta, Pen pen, Graphics g, bool isHovered)
        {
            float selRadius = deltaDrawLineLength * zoom / 2.0f;
            
			float x = delta.X * zoom * horzResolution / 500.0f;
            float y = delta.Y * zoom * vertResolution / 500.0f;

            int max = (int)SQLine.Round(selRadius);
			int delX = (int)SQLine.Round(max * SQLine.Sqrt(3) / 2.0);
            int delY = max / 2;
            
            int xInt = (int)SQLine.Round(x);
            int yInt = (int)SQLine.Round(y);

            Point p1 = new Point(xInt, yInt - max);
			Point p2 = new Point(xInt - delX, yInt + delY);
			Point p3 = new Point(xInt + delX, yInt + delY);
			// Drawing round to p2 again makes p1 an inner joint of the polyline rather than its
			// open start and end.
			g.DrawLines(pen, new Point[] { p1, p2, p3, p1, p2 });
			
			if (isHovered)
			{
				// The hovered triangle is 1.8 times larger. At zoom 1, max = round(13.5) = 14,
				// delX = 12 and delY = 7.
				const double deltaSelRadius = 1.8;
				max = (int)SQLine.Round(selRadius * deltaSelRadius);
				delX = (int)SQLine.Round(max * Math.Sqrt(3) / 2.0);
				delY = max / 2;

				p1 = new Point(xInt, yInt - max);
				p2 = new Point(xInt - delX, yInt + delY);
				p3 = new Point(xInt + delX, yInt + delY);
				g.DrawLines(pen, new Point[] { p1, p2, p3, p1, p2 });
			}

			// Each of the three angles is drawn only when its raw value is not -1 and its angle is
			// not NaN, with the same length and direction rules as DrawCore.
			if (delta.RawAngle1 != -1 && !Double.IsNaN(delta.Angle1))
			{
				double angle = delta.Angle1;
				
				float dx = (float)(selRadius * 2 * SQLine.Cos(angle));
				float dy = (float)(selRadius * 2 * SQLine.Sin(angle));

				g.DrawLine(pen, x, y, x + dx, y + dy);
			}
			if (delta.RawAngle2 != -1 && !Double.IsNaN(delta.Angle2))
			{
				double angle = delta.Angle2;
				
				float dx = (float)(selRadius * 2 * SQLine.Cos(angle));
				float dy = (float)(selRadius * 2 * SQLine.Sin(angle));

				g.DrawLine(pen, x, y, x + dx, y + dy);
			}
			if (delta.RawAngle3 != -1 && !Double.IsNaN(delta.Angle3))
			{
				double angle = delta.Angle3;

				float dx = (float)(selRadius * 2 * SQLine.Cos(angle));
				float dy = (float)(selRadius * 2 * SQLine.Sin(angle));

				g.DrawLine(pen, x, y, x + dx, y + dy);
			}
		}

        /// <summary>
        /// Draws a circle of diameter 7·zoom centred on the minutia, a 13·zoom circle when hovered,
        /// and a 10·zoom direction line that is drawn without any angle check. The local
        /// minutiaSelectRadius hides the class constant of the same name inside this method.
        /// </summary>
        private void DrawMinutia(NFMinutia minutia, Pen pen, Graphics g, bool isHovered)
		{
			float drawRadius = minutiaDrawRadius * zoom;
			float centerOffset = drawRadius / 2;
			float minutiaSelectRadius = minutiaDrawRadius2 * zoom;
			float selectOffset = minutiaSelectRadius / 2;
			float drawLineLengthF = minutiaDrawLineLength * zoom;

			float x = minutia.X * zoom * horzResolution / 500;
			float y = minutia.Y * zoom * vertResolution / 500;

			g.DrawEllipse(pen, x - centerOffset, y - centerOffset, drawRadius, drawRadius);
			
			if (isHovered)
			{
				g.DrawEllipse(pen, x - selectOffset, y - selectOffset, minutiaSelectRadius, minutiaSelectRadius);
			}

			double angle = minutia.Angle;
			float dx = (float)(drawLineLengthF * SQLine.Cos(angle));
			float dy = (float)(drawLineLengthF * SQLine.Sin(angle));

			g.DrawLine(pen, x, y, x + dx, y + dy);
		}
        
		/// <summary>
		/// Returns the index of the first minutia in list order within the select radius, not the
		/// closest one, or -1 if none is hit. It reads template without a null check, so callers
		/// check Template first. Both sides are compared in units of 500/resolution. With
		/// resolutions of 500 and zoom 1, sqrDiag is 1500²/250000 = 9, so a click at x = 103 hits a
		/// minutia at X = 100. At zoom 2, sqrDiag becomes 36, a 6-pixel radius.
		/// </summary>
		public int GetMinutiaAtScreenPoint(int x, int y)
		{
			float screenX = x * 500.0f / horzResolution;
			float screenY = y * 500.0f / vertResolution;
			
			float selectRadius = minutiaSelectRadius * 500.0f * zoom;
			float sqrDiag = selectRadius * selectRadius / (horzResolution * vertResolution);

			IList minutiae = template.Minutiae;

			for (int i = 0, count = minutiae.Count; i != count; i++)
			{
				NFMinutia minutia = (NFMinutia)minutiae[i];
				
				float deltaX = minutia.X * zoom - screenX;
				float deltaY = minutia.Y * zoom - screenY;
				
				if (deltaX * deltaX + deltaY * deltaY <= sqrDiag)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Same test as GetMinutiaAtScreenPoint, applied to template.Cores with radius 5.
		/// </summary>
		public int GetCoreAtScreenPoint(int x, int y)
		{
			float screenX = x * 500.0f / horzResolution;
			float screenY = y * 500.0f / vertResolution;
			
			float selectRadius = coreSelectRadius * 500.0f * zoom;
			float sqrDiag = selectRadius * selectRadius / (horzResolution * vertResolution);

			IList cores = template.Cores;

			for (int i = 0, count = cores.Count; i != count; i++)
			{
				NFCore core = (NFCore)cores[i];
				
				float deltaX = core.X * zoom - screenX;
				float deltaY = core.Y * zoom - screenY;
				
				if (deltaX * deltaX + deltaY * deltaY <= sqrDiag)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Same test applied to template.Deltas with radius 5.
		/// </summary>
		public int GetDeltaAtScreenPoint(int x, int y)
		{
			float screenX = x * 500.0f / horzResolution;
			float screenY = y * 500.0f / vertResolution;
			
			float selectRadius = deltaSelectRadius * 500.0f * zoom;
			float sqrDiag = selectRadius * selectRadius / (horzResolution * vertResolution);

			IList deltas = template.Deltas;

			for (int i = 0, count = deltas.Count; i != count; i++)
			{
				NFDelta delta = (NFDelta)deltas[i];
				
				float deltaX = delta.X * zoom - screenX;
				float deltaY = delta.Y * zoom - screenY;
				
				if (deltaX * deltaX + deltaY * deltaY <= sqrDiag)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// Same test applied to template.DoubleCores with radius 5.
		/// </summary>
		public int GetDoubleCoreAtScreenPoint(int x, int y)
		{
			float screenX = x * 500.0f / horzResolution;
			float screenY = y * 500.0f / vertResolution;
			
			float selectRadius = doubleCoreSelectRadius * 500.0f * zoom;
			float sqrDiag = selectRadius * selectRadius / (horzResolution * vertResolution);

			IList doubleCores = template.DoubleCores;

			for (int i = 0, count = doubleCores.Count; i != count; i++)
			{
				NFDoubleCore doubleCore = (NFDoubleCore)doubleCores[i];
				
				float deltaX = doubleCore.X * zoom - screenX;
				float deltaY = doubleCore.Y * zoom - screenY;
				
				if (deltaX * deltaX + deltaY * deltaY <= sqrDiag)
				{
					return i;
				}
			}

			return -1;
		}

		/// <summary>
		/// The inverse of the drawing transform, truncated toward zero. With horzResolution 500 and
		/// zoom 2, x = 201 gives 100.5, which becomes 100.
		/// </summary>
		public Point ScreenPointToTemplatePosition(int x, int y)
		{
			int newX = (int)(x * 500.0f / (horzResolution * zoom));
			int newY = (int)(y * 500.0f / (vertResolution * zoom));
			
			return new Point(newX, newY);
		}

        /// <summary>
        /// Kept as a pass-through to ScreenPointToTemplatePosition.
        /// </summary>
        [Obsolete("Please use ScreenPointToTemplatePosition instead.")]
		public Point ScreenPointToMinutiaPosition(int x, int y)
		{
            return ScreenPointToTemplatePosition(x, y);
		}

		/// <summary>
		/// Ceiling keeps any fractional pixel visible: width 300.2 at zoom 1.5 gives 450.3, which
		/// becomes 451. In design mode an empty size is not applied, so the control does not
		/// collapse in the designer. The control is invalidated in every case.
		/// </summary>
		private void UpdateViewSize()
		{
			viewWidth = (int)SQLine.Ceiling(width * zoom);
			viewHeight = (int)SQLine.Ceiling(height * zoom);

			if (autoSize)
			{
				Size newSize = new Size(viewWidth, viewHeight);
				if (!DesignMode || !newSize.IsEmpty)
				{
					Size = newSize;
				}
			}

            Invalidate();
		}

		#endregion

		#region Event Management
        
		/// <summary>
		/// Display flags and colours read by OnPaint; each setter invalidates so the change shows
		/// at once.
		/// </summary>
		bool showMinutiae = true;
		bool showSingularPoints = true;
		
		protected Color minutiaColor = Color.Red;
		protected Color selectedMinutiaColor = Color.Magenta;

		Color singularPointColor = Color.Red;
		Color selectedSingularPointColor = Color.Magenta;
		
		Color neighborMinutiaColor = Color.Orange;

		bool allowSelection = true;
		bool allowHover = true;

		/// <summary>
		/// Kept above 0 by the Zoom setter, since every size and coordinate in the control is
		/// multiplied by it.
		/// </summary>
		protected float zoom = 1.0f;

		bool autoSize = false;        

		/// <summary>
		/// Chooses which bitmap OnPaint draws; any other value draws no image.
		/// </summary>
		ShownImage shownImage = ShownImage.Original;
		Bitmap image = null;
		Bitmap resultImage = null;

		/// <summary>
		/// -1 means none. The Selected setters keep at most one of the four selected indexes
		/// non-negative.
		/// </summary>
		protected int selectedMinutiaIndex = -1;
		int selectedCoreIndex = -1;
		int selectedDeltaIndex = -1;
		int selectedDoubleCoreIndex = -1;
		protected int hoveredMinutiaIndex = -1;
		int hoveredCoreIndex = -1;
		int hoveredDeltaIndex = -1;
		int hoveredDoubleCoreIndex = -1;

        /// <summary>
        /// Picks the highest resolution among the image, result image and template, rescaling width
        /// or height whenever the resolution rises. It then widens the size to cover each source at
        /// that resolution. For example, a 400×600 image at 250 dpi with a 500-resolution template
        /// 800 wide gives horzResolution 500 and width 400·500/250 = 800, and the template's width
        /// of 800 adds nothing.
        /// </summary>
        private void OnDataChanged()
        {
			if (image != null)
			{
				horzResolution = image.HorizontalResolution;
                vertResolution = image.VerticalResolution;
                width = image.Width;
                height = image.Height;
			}
			else
			{
                // A resolution of 1 with no image keeps the divisions below and in hit testing
                // away from zero.
                horzResolution = 1;
                vertResolution = 1;
                width = 0;
                height = 0;
			}

			if (resultImage != null)
			{
				if (horzResolution < resultImage.HorizontalResolution)
				{
                    width = width * resultImage.HorizontalResolution / horzResolution;
					horzResolution = resultImage.HorizontalResolution;
				}

				if (vertResolution < resultImage.VerticalResolution)
				{
                    height = height * resultImage.VerticalResolution / vertResolution;
					vertResolution = resultImage.VerticalResolution;
				}
				
				// The result image's size re-expressed at the shared resolution.
				float resW = resultImage.Width * horzResolution / resultImage.HorizontalResolution;
				float resH = resultImage.Height * vertResolution / resultImage.VerticalResolution;
				
				if (width < resW)
				{
					width = resW;
				}
				if (height < resH)
				{
					height = resH;
				}
			}

			if (template != null)
			{
				if (horzResolution < template.HorzResolution)
				{
                    width = width * template.HorzResolution / horzResolution;
					horzResolution = template.HorzResolution;
				}

				if (vertResolution < template.VertResolution)
				{
                    height = height * template.VertResolution / vertResolution;
					vertResolution = template.VertResolution;
				}
				
				// The template's extent at the shared resolution.
				float tW = template.Width * horzResolution / template.HorzResolution;
				float tH = template.Height * vertResolution / template.VertResolution;
                
				if (width < tW)
                {
                    width = tW;
                }
				if (height < tH)
				{
					height = tH;
				}
			}
			
			UpdateViewSize();
		}

		/// <summary>
		/// Geometry is recomputed before the event fires, so handlers already see the new size.
		/// </summary>
		private void OnImageChanged(EventArgs e)
		{
			OnDataChanged();
            
			if (ImageChanged != null)
			{
				ImageChanged(this, e);
			}
		}

		private void OnResultImageChanged(EventArgs e)
		{
			OnDataChanged();
			
			if (ResultImageChanged != null)
			{
				ResultImageChanged(this, e);
			}
		}

		private void OnTemplateChanged(EventArgs e)
		{
			OnDataChanged();

			if (TemplateChanged != null)
			{
				TemplateChanged(this, e);
			}
		}
		
		/// <summary>
		/// Appearance changes only need a repaint; the view size is unaffected.
		/// </summary>
		private void OnShownImageChanged(EventArgs e)
		{
			Invalidate();

			if (ShownImageChanged != null)
			{
				ShownImageChanged(this, e);
			}
		}

		private void OnShowMinutiaeChanged(EventArgs e)
		{
			Invalidate();
            
			if (ShowMinutiaeChanged != null)
			{
				ShowMinutiaeChanged(this, e);
			}
		}

		private void OnShowSingularPointsChanged(EventArgs e)
		{
			Invalidate();
            
			if (ShowSingularPointsChanged != null)
			{
				ShowSingularPointsChanged(this, e);
			}
		}

		private void OnMinutiaColorChanged(EventArgs e)
		{
			Invalidate();

			if (MinutiaColorChanged != null)
			{
				MinutiaColorChanged(this, e);
			}
		}

		private void OnSelectedMinutiaColorChanged(EventArgs e)
		{
			Invalidate();

			if (SelectedMinutiaColorChanged != null)
			{
				SelectedMinutiaColorChanged(this, e);
			}
		}
		
		private void OnSingularPointColorChanged(EventArgs e)
		{
			Invalidate();
            
			if (SingularPointColorChanged != null)
			{
				SingularPointColorChanged(this, e);
			}
		}

		private void OnSelectedSingularPointColorChanged(EventArgs e)
		{
			Invalidate();
            
			if (SelectedSingularPointColorChanged != null)
			{
				SelectedSingularPointColorChanged(this, e);
			}
		}
		private void OnNeighborMinutiaColorChanged(EventArgs e)
		{
			Invalidate();

			if (NeighborMinutiaColorChanged != null)
			{
				NeighborMinutiaColorChanged(this, e);
			}
		}
		
		/// <summary>
		/// Zoom changes the view size, so UpdateViewSize runs, and it also invalidates.
		/// </summary>
		private void OnZoomChanged(EventArgs e)
		{
			UpdateViewSize();

			if (ZoomChanged != null)
			{
				ZoomChanged(this, e);
			}
		}

		/// <summary>
		/// Clears the tooltip. If a minutia is selected and another is hovered, it searches the
		/// selected minutia's neighbor array for the hovered index and shows that ridge count.
		/// Every hover change handler calls this, so moving off a neighbor removes the text.
		/// </summary>
		private void ShowToolTip()
		{
			int selInd = SelectedMinutiaIndex;
			int hovInd = HoveredMinutiaIndex;
            
			toolTip.RemoveAll();
			if (selInd >= 0 && hovInd >= 0)
			{
				IList neighbors = template.MinutiaeNeighbors;
				foreach (NFMinutiaNeighbor neighbor in (NFMinutiaNeighbor[])neighbors[selInd])
				{
					if (neighbor.Index == hovInd)
					{
						toolTip.SetToolTip(this, String.Format("Ridge count = {0}", neighbor.RidgeCount));
						break;
					}
				}
			}
		}

		/// <summary>
		/// Selection changes only repaint, because OnPaint reads the index fields directly.
		/// </summary>
		private void OnSelectedMinutiaIndexChanged(EventArgs e)
		{
			Invalidate();
			
			if (SelectedMinutiaIndexChanged != null)
			{
				SelectedMinutiaIndexChanged(this, e);
			}
		}

		private void OnSelectedCoreIndexChanged(EventArgs e)
		{
			Invalidate();
			
			if (SelectedCoreIndexChanged != null)
			{
				SelectedCoreIndexChanged(this, e);
			}
		}

		private void OnSelectedDeltaIndexChanged(EventArgs e)
		{
			Invalidate();
			
			if (SelectedDeltaIndexChanged != null)
			{
				SelectedDeltaIndexChanged(this, e);
			}
		}

		private void OnSelectedDoubleCoreIndexChanged(EventArgs e)
		{
			Invalidate();
			
			if (SelectedDoubleCoreIndexChanged != null)
			{
				SelectedDoubleCoreIndexChanged(this, e);
			}
		}
        
		/// <summary>
		/// Hover changes repaint the hover rings and refresh the ridge-count tooltip.
		/// </summary>
		private void OnHoveredMinutiaIndexChanged(EventArgs e)
		{
			Invalidate();
			
			ShowToolTip();
			
			if (HoveredMinutiaIndexChanged != null)
			{
				HoveredMinutiaIndexChanged(this, e);
			}
		}

		private void OnHoveredCoreIndexChanged(EventArgs e)
		{
			Invalidate();
			
			ShowToolTip();
			
			if (HoveredCoreIndexChanged != null)
			{
				HoveredCoreIndexChanged(this, e);
			}
		}

		private void OnHoveredDeltaIndexChanged(EventArgs e)
		{
			Invalidate();
			
			ShowToolTip();
			
			if (HoveredDeltaIndexChanged != null)
			{
				HoveredDeltaIndexChanged(this, e);
			}
		}

		private void OnHoveredDoubleCoreIndexChanged(EventArgs e)
		{
			Invalidate();
			
			ShowToolTip();
			
			if (HoveredDoubleCoreIndexChanged != null)
			{
				HoveredDoubleCoreIndexChanged(this, e);
			}
		}

		/// <summary>
		/// Only the components container, and so the tooltip, is disposed here. The bitmaps and
		/// template assigned through properties are not disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Paints in layers: the chosen bitmap, then the singular points, then all minutiae, then
		/// the selected minutia and its neighbors redrawn on top in their own colours. The bitmap
		/// is scaled to the shared resolution: a 400-pixel-wide image at 250 dpi, with
		/// horzResolution 500 and zoom 1, is drawn 800 pixels wide.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{			
			Graphics g = e.Graphics;
            
			// draw image
			Bitmap img;
			switch (shownImage)
			{
				case ShownImage.Original:
					img = image;
					break;
				case ShownImage.Result:
					img = resultImage;
					break;
				default:
					img = null;
					break;
			}
			if (img != null)
			{				
				g.DrawImage
				(
					img,
					0, 0,
					img.Width * zoom * horzResolution / img.HorizontalResolution,
					img.Height * zoom * vertResolution / img.VerticalResolution
				);
			}

			if (template != null)
			{
				if (showSingularPoints)
				{
	                IList cores = template.Cores;
					IList deltas = template.Deltas;
					IList doubleCores = template.DoubleCores;

                    int count = cores.Count;
					// Singular points use a pen 2·zoom wide; all three kinds are drawn in
					// singularPointColor.
					using (Pen pen = new Pen(singularPointColor, zoom * 2))
                    {
                        for (int i = 0; i < count; i++)
					    {
						    DrawCore((NFCore)cores[i], pen, g, i == hoveredCoreIndex);
					    }
                    }

					count = deltas.Count;
					using (Pen pen = new Pen(singularPointColor, zoom * 2))
                    {
                        for (int i = 0; i < count; i++)
                        {
                            DrawDelta((NFDelta)deltas[i], pen, g, i == hoveredDeltaIndex);
                        }
                    }

					count = doubleCores.Count;
					using (Pen pen = new Pen(singularPointColor, zoom * 2))
					{
						for (int i = 0; i < count; i++)
						{
							DrawDoubleCore((NFDoubleCore)doubleCores[i], pen, g, i == hoveredDoubleCoreIndex);
						}
					}
				}
                
				// draw and select minutiae
				if (showMinutiae)
				{
					IList minutiae = template.Minutiae;
					IList neighbors = template.MinutiaeNeighbors;
					int count = minutiae.Count;

					using(Pen pen = new Pen(minutiaColor, zoom))
					{
						for (int i = 0; i < count; i++)
						{
							DrawMinutia((NFMinutia)minutiae[i], pen, g, i == hoveredMinutiaIndex);
						}
					}

					// The selected minutia is drawn again over its earlier red outline. Neighbor
					// entries with Index -1 are skipped, and the others index into the same
					// minutia list.
					if (selectedMinutiaIndex != -1)
					{
						NFMinutia selectedMinutia = (NFMinutia)minutiae[selectedMinutiaIndex];
						
						NFMinutiaNeighbor[] selectedMinutiaNeighbors =(NFMinutiaNeighbor[])neighbors[selectedMinutiaIndex];

						using(Pen pen = new Pen(selectedMinutiaColor, zoom))
						{
							DrawMinutia(selectedMinutia, pen, g, selectedMinutiaIndex == hoveredMinutiaIndex);
						}

						using(Pen pen = new Pen(neighborMinutiaColor, zoom))
						{
							foreach (NFMinutiaNeighbor selectedMinutiaNeighbor in selectedMinutiaNeighbors)
							{
								if (selectedMinutiaNeighbor.Index != -1)
								{
									int index = (int)selectedMinutiaNeighbor.Index;
									NFMinutia neighborMinutia = (NFMinutia)minutiae[index];

									DrawMinutia(neighborMinutia, pen, g, index == hoveredMinutiaIndex);
								}
							}
						}
					}
				}
			}
			
			// Called last, so Paint event subscribers draw over the overlays.
			base.OnPaint (e);
		}

		/// <summary>
		/// Tries minutiae first, then cores, deltas and double cores, and stops at the first hit. A
		/// miss on each kind sets that index to -1. Hidden kinds are set to -1 without hit testing.
		/// The finally block makes base.OnMouseDown raise MouseDown even after an early return or
		/// an exception from a setter.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			try
			{
				if (template != null && allowSelection)
				{
					SelectedMinutiaIndex = showMinutiae ? GetMinutiaAtScreenPoint(e.X, e.Y) : -1;
					if (SelectedMinutiaIndex != -1)
					{
						return;
					}

					SelectedCoreIndex = showSingularPoints ? GetCoreAtScreenPoint(e.X, e.Y) : -1;
					if (SelectedCoreIndex != -1)
					{
						return;
					}

					SelectedDeltaIndex = showSingularPoints ? GetDeltaAtScreenPoint(e.X, e.Y) : -1;
					if (SelectedDeltaIndex != -1)
					{
						return;
					}

					SelectedDoubleCoreIndex = showSingularPoints ? GetDoubleCoreAtScreenPoint(e.X, e.Y) : -1;
					if (SelectedDoubleCoreIndex != -1)
					{
						return;
					}

				}
			}
			finally
			{					
				base.OnMouseDown (e);
			}
		}

		/// <summary>
		/// All four hover indexes are updated on each move, so features of different kinds can be
		/// hovered at once. With hover disabled or no template, the indexes keep their last values.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (template != null && allowHover)
			{
				SetHoveredMinutiaIndex(GetMinutiaAtScreenPoint(e.X, e.Y));
				SetHoveredCoreIndex(GetCoreAtScreenPoint(e.X, e.Y));
				SetHoveredDeltaIndex(GetDeltaAtScreenPoint(e.X, e.Y));
				SetHoveredDoubleCoreIndex(GetDoubleCoreAtScreenPoint(e.X, e.Y));
			}
			
			base.OnMouseMove(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
		}

        /// <summary>
        /// The new size is applied before AutoSizeChanged fires.
        /// </summary>
        public override bool AutoSize
		{
			get 
			{
				return autoSize;
			}
			set
			{
                if (autoSize != value)
                {
                    autoSize = value;
                    UpdateViewSize();
                    OnAutoSizeChanged(EventArgs.Empty);
                }
			}
		}

		/// <summary>
		/// The comparison is by reference, so assigning the same bitmap again does not recompute
		/// geometry.
		/// </summary>
		[DefaultValue(null)]
        [Category("Behavior")]
		public Bitmap Image
		{
			get
			{
				return image;
			}
			set
			{
				if (image != value)
				{
					image = value;
					
					OnImageChanged(EventArgs.Empty);
				}
			}
		}
		
		[DefaultValue(null)]
		[Category("Behavior")]
		public Bitmap ResultImage
		{
			get
			{
				return resultImage;
			}
			set
			{
				if (resultImage != value)
				{
					resultImage = value;
					
					OnResultImageChanged(EventArgs.Empty);
				}
			}
		}
        
		[DefaultValue(null)]
		[Category("Behavior")]
		public NFRecord Template
		{
			get
			{
				return template;
			}
			set
			{
				if (template != value)
				{
					// The minutia selection is reset before OnTemplateChanged, so the old minutia
					// index is not used against the new template's lists.
					template = value;
                    
					ResetSelectionIndexes();
					
					OnTemplateChanged(EventArgs.Empty);
				}
			}
        }

		[DefaultValue(ShownImage.Original)]
		[Category("Appearance")]
		public ShownImage ShownImage
		{
			get
			{
				return shownImage;
			}
			set
			{
				if (shownImage != value)
				{
					shownImage = value;
					
					OnShownImageChanged(EventArgs.Empty);
				}
			}
		}

        
		[Category("Appearance")]
		[DefaultValue(true)]
		public bool ShowMinutiae
		{
			get
			{
				return showMinutiae;
			}
			set
			{
				if (showMinutiae != value)
				{
					showMinutiae = value;
					
					// Hiding minutiae also clears the minutia selection and hover, because hidden
					// minutiae cannot be clicked.
					if (!value)
					{
						ResetMinutiaSelectionIndexes();
					}
					
					OnShowMinutiaeChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Appearance")]
		[DefaultValue(true)]
		public bool ShowSingularPoints
		{
			get
			{
				return showSingularPoints;
			}

			set
			{
				if (showSingularPoints != value)
				{
					showSingularPoints = value;
					
					OnShowSingularPointsChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Appearance")]
		public Color MinutiaColor
		{
			get
			{
				return minutiaColor;
			}
			set
			{
				if (minutiaColor != value)
				{
					minutiaColor = value;

					OnMinutiaColorChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Appearance")]
		public Color SelectedMinutiaColor
		{
			get
			{
				return selectedMinutiaColor;
			}
			set
			{
				if (selectedMinutiaColor != value)
				{
					selectedMinutiaColor = value;

					OnSelectedMinutiaColorChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Appearance")]
		public Color SingularPointColor
		{
			get
			{
				return singularPointColor;
			}
			set
			{
				if (singularPointColor != value)
				{
					singularPointColor = value;

					OnSingularPointColorChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Appearance")]
		public Color SelectedSingularPointColor
		{
			get
			{
				return selectedSingularPointColor;
			}
			set
			{
				if (selectedSingularPointColor != value)
				{
					selectedSingularPointColor = value;

					OnSelectedSingularPointColorChanged(EventArgs.Empty);
				}
			}
		}

		[Category("Appearance")]
		public Color NeighborMinutiaColor
		{
			get
			{
				return neighborMinutiaColor;
			}
			set
			{
				if (neighborMinutiaColor != value)
				{
					neighborMinutiaColor = value;

					OnNeighborMinutiaColorChanged(EventArgs.Empty);
				}
			}
		}

		[DefaultValue(true)]
        [Category("Behavior")]
		public bool AllowSelection
		{
			get
			{
				return allowSelection;
			}
			set
			{
				if (allowSelection != value)
				{
					allowSelection = value;
					
					// Disabling selection clears only the minutia selection and hover; other
					// selected indexes remain.
					if (!value)
					{
						ResetSelectionIndexes();
					}
				}
			}
		}

		[Category("Behavior")]
		[DefaultValue(true)]
		public bool AllowHover
		{
			get
			{
				return allowHover;
			}
			set
			{
				if (allowHover != value)
				{
					allowHover = value;
					
					// Disabling hover clears the minutia hover and also the minutia selection.
					if (!value)
					{
						ResetSelectionIndexes();
					}
				}
			}
		}

		[Category("Appearance")]
		[DefaultValue(1.0f)]
		public float Zoom
		{
			get
			{
				return zoom;
			}
			set
			{
				// Zero or negative values throw ArgumentOutOfRangeException, and zoom is left
				// unchanged.
				if (value <= 0)
				{
					throw new ArgumentOutOfRangeException("Zoom", "Zoom is less than or equal to zero");
				}

				if (value != zoom)
				{
					zoom = value;
					
					OnZoomChanged(EventArgs.Empty);
				}
			}
		}
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedMinutiaIndex
		{
			get 
			{
				return selectedMinutiaIndex;
			}
			set
			{
				// The other three selected indexes are cleared without raising their events, on
				// every set, before any validation. A set that then throws still leaves them
				// cleared.
				selectedCoreIndex = -1;
				selectedDeltaIndex = -1;
				selectedDoubleCoreIndex = -1;
				
				if (selectedMinutiaIndex != value)
				{
					if (value != -1)
					{
						// A non -1 value needs a template, visible minutiae and selection enabled;
						// otherwise InvalidOperationException is thrown. Values below 0 or at
						// least Minutiae.Count throw ArgumentOutOfRangeException.
						if (template == null || !showMinutiae || !allowSelection)
						{
							throw new System.InvalidOperationException();
						}
						IList minutiae = template.Minutiae;
						if (value < 0 || (template != null && value >= minutiae.Count))
						{
							throw new System.ArgumentOutOfRangeException();
						}
					}
					selectedMinutiaIndex = value;
					OnSelectedMinutiaIndexChanged(EventArgs.Empty);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedCoreIndex
		{
			get
			{
				return selectedCoreIndex;
			}
			set
			{
				// On a change, the double-core, delta and minutia indexes are cleared and each
				// raises its event, even if it was already -1. Validation follows, so a throwing
				// set still leaves them cleared and notified. The core index changes last.
				if (selectedCoreIndex != value)
				{
					selectedDoubleCoreIndex = -1;
					OnSelectedDoubleCoreIndexChanged(EventArgs.Empty);

					selectedDeltaIndex = -1;
					OnSelectedDeltaIndexChanged(EventArgs.Empty);
					
					selectedMinutiaIndex = -1;
					OnSelectedMinutiaIndexChanged(EventArgs.Empty);
					
					if (value != -1)
					{
						if (template == null || !showSingularPoints || !allowSelection)
						{
							throw new System.InvalidOperationException();
						}
						if (value < 0 || (template != null && value >= template.Cores.Count))
						{
							throw new System.ArgumentOutOfRangeException();
						}
					}
					selectedCoreIndex = value;
					OnSelectedCoreIndexChanged(EventArgs.Empty);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedDeltaIndex
		{
			get
			{
				return selectedDeltaIndex;
			}
			set
			{
				// Same sequence as SelectedCoreIndex, clearing the core, double-core and minutia
				// indexes before validating against Deltas.Count.
				if (selectedDeltaIndex != value)
				{
					selectedCoreIndex = -1;
					OnSelectedCoreIndexChanged(EventArgs.Empty);

					selectedDoubleCoreIndex = -1;
					OnSelectedDoubleCoreIndexChanged(EventArgs.Empty);
					
					selectedMinutiaIndex = -1;
					OnSelectedMinutiaIndexChanged(EventArgs.Empty);
					
					if (value != -1)
					{
						if (template == null || !showSingularPoints || !allowSelection)
						{
							throw new System.InvalidOperationException();
						}
						if (value < 0 || (template != null && value >= template.Deltas.Count))
						{
							throw new System.ArgumentOutOfRangeException();
						}
					}
					selectedDeltaIndex = value;
					OnSelectedDeltaIndexChanged(EventArgs.Empty);
				}
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int SelectedDoubleCoreIndex
		{
			get
			{
				return selectedDoubleCoreIndex;
			}
			set
			{
				// Same sequence, clearing the core, delta and minutia indexes before validating
				// against DoubleCores.Count.
				if (selectedDoubleCoreIndex != value)
				{
					selectedCoreIndex = -1;
					OnSelectedCoreIndexChanged(EventArgs.Empty);

					selectedDeltaIndex = -1;
					OnSelectedDeltaIndexChanged(EventArgs.Empty);
					
					selectedMinutiaIndex = -1;
					OnSelectedMinutiaIndexChanged(EventArgs.Empty);
					
					if (value != -1)
					{
						if (template == null || !showSingularPoints || !allowSelection)
						{
							throw new System.InvalidOperationException();
						}
						if (value < 0 || (template != null && value >= template.DoubleCores.Count))
						{
							throw new System.ArgumentOutOfRangeException();
						}
					}
					selectedDoubleCoreIndex = value;
					OnSelectedDoubleCoreIndexChanged(EventArgs.Empty);
				}
			}
		}

		/// <summary>
		/// Read-only; only mouse moves and the reset helpers change it.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int HoveredMinutiaIndex
		{
			get 
			{
				return hoveredMinutiaIndex;
			}
		}

		#region Image event declaration

		public event EventHandler ImageChanged;
		
		#endregion
		#region ResultImage event declaration
		
		public event EventHandler ResultImageChanged;
		
		#endregion
		#region Template event declaration

		public event EventHandler TemplateChanged;

		#endregion
		#region ShownImage event declaration

		public event EventHandler ShownImageChanged;

		#endregion
		#region ShowMinutiae event declaration
		
		public event EventHandler ShowMinutiaeChanged;

		#endregion
		#region ShowSingularPoints event declaration
		
		public event EventHandler ShowSingularPointsChanged;

		#endregion
		#region MinutiaColor event declaration

		public event EventHandler MinutiaColorChanged;

		#endregion
		#region SelectedMinutiaColor event declaration

		public event EventHandler SelectedMinutiaColorChanged;

		#endregion
		#region SingularPointColor event declaration

		public event EventHandler SingularPointColorChanged;

		#endregion
		#region SelectedSingularPointColor event declaration

		public event EventHandler SelectedSingularPointColorChanged;

		#endregion
		#region NeighborMinutiaColor event declaration

		public event EventHandler NeighborMinutiaColorChanged;

		#endregion
		#region Zoom event declaration

		public event EventHandler ZoomChanged;

		#endregion
		#region SelectedMinutiaIndex event declaration
		
		/// <summary>
		/// Raised from the selection setters, the reset helpers and, through them, mouse clicks and
		/// property changes.
		/// </summary>
		public event EventHandler SelectedMinutiaIndexChanged;

		#endregion
		#region SelectedCoreIndex event declaration
		
		public event EventHandler SelectedCoreIndexChanged;

		#endregion
		#region SelectedDeltaIndex event declaration
		
		public event EventHandler SelectedDeltaIndexChanged;

		#endregion
		#region SelectedDoubleCoreIndex event declaration
		
		public event EventHandler SelectedDoubleCoreIndexChanged;

		#endregion
		#region HoveredMinutiaIndex event declaration
		
		/// <summary>
		/// Raised when a mouse move or a reset changes the hovered minutia, after the repaint
		/// request and the tooltip update.
		/// </summary>
		public event EventHandler HoveredMinutiaIndexChanged;

		#endregion
		#region HoveredCoreIndex event declaration
		
		public event EventHandler HoveredCoreIndexChanged;

		#endregion
		#region HoveredDeltaIndex event declaration
		
		public event EventHandler HoveredDeltaIndexChanged;

		#endregion
		#region HoveredDoubleCoreIndex event declaration
		
		public event EventHandler HoveredDoubleCoreIndexChanged;

		#endregion
		#endregion
	}
}
