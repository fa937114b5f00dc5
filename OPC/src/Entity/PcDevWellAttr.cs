namespace OPC.Entity
{
	/// <summary>Development attributes of a well, as PC_DEV_WELL saves them.</summary>
	public class PcDevWellAttr
	{
		public string WELL_ID;
		public string WELL_NUM_FLAG;
		public string OIL_PRODUCTS_SORTING;
		public string WELL_LOCATION_STYLE;
		public string ABANDON_REASON;
		public string ABANDON_TYPE;
		public string START_PROD_STIM;
	}
}
