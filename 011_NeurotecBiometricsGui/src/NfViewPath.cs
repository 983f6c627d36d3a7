/*
 * Declares options for where minutia numbers are displayed and which image is shown, plus event
 * data carrying one minutia index.
 */
using System;


namespace Neurotec.Biometrics.Gui
{
    public enum MinutiaNumberDiplayFormat
    {
	    DontDisplay,
	    CloseToMinutia,
	    CloseToFingerprint,
	    Both
    }

    public enum ShownImage
    {
	    None,
	    Original,
	    Result
    }

    public class PathMinutiaEventArgs : System.EventArgs
    {
	    public int Index = -1;

	    public PathMinutiaEventArgs(int index)
		    : base()
	    {
		    // The constructor always replaces the field's -1 default with the caller's index.
		    Index = index;
	    }
    }
}
