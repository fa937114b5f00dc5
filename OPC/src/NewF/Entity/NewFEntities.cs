/*
 * Plain records with public string fields and no behavior. A hot washing job carries a well,
 * wellbore and job id, and a pump diagnosis carries a well and a date. A parameter adjustment
 * carries the crank and beam counterweights, the pulley sizes and the stroke values.
 */
namespace OPC.NewF.Entity
{
	/// <summary>Key of a hot washing job (pc_pro_well_hot_washing).</summary>
	public class Pc_pro_well_hot_washing
	{
		public string Well_id;
		public string Wellbore_id;
		public string Job_id;
	}

	/// <summary>Key of a pumping unit diagnosis (pc_pump_diagnostic).</summary>
	public class Pc_pump_diagnostic
	{
		public string Well_id;
		/// <summary>
		/// Kept as text like every field here, so the parsing and format of the date are left to
		/// whoever fills or reads it.
		/// </summary>
		public string Date_diagnostic;
	}

	/// <summary>A pumping unit parameter adjustment (pc_pump_para_adjust_record).</summary>
	public class Pc_pump_para_adjust_record
	{
		public string Well_id;
		public string Record_id;
		public string Para_adj_date;
		public string Pump_serial_number;
		public string Crank_balance_semidia;
		public string Crank_blance_quantity;
		public string Crank_blance_weight;
		public string Crank_balance_grav_cen_semidia;
		public string Walk_beam_cw_quantity;
		public string Walk_beam_cw_grav;
		public string Walk_beam_cw_grav_cent_semidia;
		public string Big_pulley_diameter;
		public string Small_pulley_diam;
		public string Cylinder_pres;
		public string Pre_adj_stroke_freq;
		public string Pre_adj_stroke_length;
		public string Stroke_length;
		public string Stroke_frequency;
		public string Remarks;
	}
}
