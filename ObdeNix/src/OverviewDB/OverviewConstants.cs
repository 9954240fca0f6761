/*
 * Plain enumerations for overview choices: search level, measured view, sort basis, dead and feed
 * display, and stable kind.
 */
namespace Lanrarex.Ixvario.UI.OverviewDB
{
	public enum SEARCH_TYPE {GROUP, SECTION, SCALE};
	public enum VIEW_TYPE {DEAD, FEED, PH, TEMPERATURE, WATER};
	public enum SORT_TYPE {TOTAL, PIG};
	public enum DEAD_VIEW {SUM, PERCENTAGE};
	public enum FEED_VIEW {KG, FESV, FEDR};
	public enum STABLE_TYPE {KLIMA, DRÆGTIG, FARE, POLTE, SLAGTE}
}
