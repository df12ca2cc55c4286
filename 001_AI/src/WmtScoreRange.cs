/*
 * Immutable pair of an MCI mean and its score-range label. ToString returns the label, and two
 * instances are equal when their labels match exactly and their means differ by at most 0.0001.
 */
using System;
using System.Windows.Forms;

namespace AI
{
	class WmtScoreRange
	{
		readonly private double _meanMci;
		readonly private string _scoreRange;

	    public double MeanMci
	    {
	        get
	        {
	            return _meanMci;
	        }
	    }

	    public string ScoreRange
	    {
	        get
	        {
	            return _scoreRange;
	        }
	    }

	    public WmtScoreRange(double meanMci, string scoreRange)
		{
			_meanMci = meanMci;
			_scoreRange = scoreRange;
		}

		public override string ToString()
		{
			return _scoreRange;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			var objAsWmtScoreRange = obj as WmtScoreRange;

			if (objAsWmtScoreRange == null)
			{
				return false;
			}

			// Example: means 1.00005 and 1.0 with the same label are equal; with labels differing
			// only in case, they are not.
			return (Math.Abs(_meanMci - objAsWmtScoreRange._meanMci) <= 0.0001 &&
			        _scoreRange == objAsWmtScoreRange._scoreRange);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
