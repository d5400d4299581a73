/*
 * Plain holder for a report name, its parameters, and whether to preview or print it; the default
 * is preview.
 */
using System ;
using System.Windows.Forms ;

namespace TALTETRA.Common
{
	public class SReport
	{
		public enum EAction	{ PREVIEW = 0, PRINT = 1 }

		public string	ReportName;
		public EAction	Action = EAction.PREVIEW ;

		public object[]	Parameters ;
	}
}
