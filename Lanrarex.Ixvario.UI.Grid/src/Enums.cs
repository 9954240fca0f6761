namespace Lanrarex.Ixvario.UI.Grid
{
	public enum Orientation
	{
		Circle,
		Arc,
		Rotate
	}

	/// <summary>
	/// 円弧描画のための、回転方向を表す列挙型
	/// </summary>
	public enum Direction
	{
		Clockwise,
		AntiClockwise
	}

	public enum DATE_TIME_VIEWER_FORMAT
	{
		TO_SHORT_DATE_STRING,
		TO_LONG_DATE_STRING,
		TO_SHORT_TIME_STRING,
		TO_LONG_TIME_STRING,
		TO_SHORT_DATE_AND_SHORT_TIME_STRING,
		// Formats that the screens name; DateTimeViewer.Pattern gives each its format string.
		DATE,
		DATE_WITHOUT_TIME,
		DATE_AND_TIME,
		ALL,
		SHORT_TIME,
		HOUR_MINUTE,
		HH_mm,
		TIME_HHMM,
		hhmmssTT,
		DAY_MONTH_YEAR,
		DAY_MONTH_YEAR_HOUR_MIN,
		DAY_TIME_SEC,
		YMD,
		YYYY_MM_DD_HH_MM_SS,
		yyyyMMdd_HHmm
	}

	/// <summary>
	/// These are tags that can be attached to a column.
	/// </summary>
	public enum COLUMN_TAG
	{
		DO_NOT_SHOW_COLUMN,
		RESET,
		// Tags that the screens set; only DO_NOT_SHOW_COLUMN changes what the grid does.
		NONE,
		NULL,
		VISIBLE_START,
		VISIBLE_END,
		NOT_HIDE_ABLE,
		eNO_VIEW,
		LOGGROUP
	}
}
