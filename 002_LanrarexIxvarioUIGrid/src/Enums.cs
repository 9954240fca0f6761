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
		TO_SHORT_DATE_AND_SHORT_TIME_STRING
	}

	/// <summary>
	/// These are tags that can be attached to a column.
	/// </summary>
	public enum COLUMN_TAG
	{
		DO_NOT_SHOW_COLUMN,
		RESET
	}
}
