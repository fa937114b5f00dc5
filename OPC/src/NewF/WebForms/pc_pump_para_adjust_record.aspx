<%@ Page Language="C#" AutoEventWireup="false" Inherits="OPC.NewF.WebForms.pc_pump_para_adjust_record" %>
<html>
<body>
<form id="Form1" runat="server">
<asp:DataGrid id="dgList" runat="server">
  <Columns><asp:TemplateColumn>
  <ItemTemplate>
    <asp:TextBox id="well_id_foot" runat="server" />
    <asp:TextBox id="record_id_foot" runat="server" />
    <asp:TextBox id="para_adj_date_foot" runat="server" />
    <asp:TextBox id="pump_serial_number_foot" runat="server" />
    <asp:TextBox id="crank_balance_semidia_foot" runat="server" />
    <asp:TextBox id="crank_blance_quantity_foot" runat="server" />
    <asp:TextBox id="crank_blance_weight_foot" runat="server" />
    <asp:TextBox id="crank_balance_grav_cen_semidia_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_quantity_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_cent_semidia_foot" runat="server" />
    <asp:TextBox id="big_pulley_diameter_foot" runat="server" />
    <asp:TextBox id="small_pulley_diam_foot" runat="server" />
    <asp:TextBox id="cylinder_pres_foot" runat="server" />
    <asp:TextBox id="pre_adj_stroke_freq_foot" runat="server" />
    <asp:TextBox id="pre_adj_stroke_length_foot" runat="server" />
    <asp:TextBox id="stroke_length_foot" runat="server" />
    <asp:TextBox id="stroke_frequency_foot" runat="server" />
    <asp:TextBox id="remarks_foot" runat="server" />
    <asp:Label id="lblWell_id" runat="server" />
    <asp:Label id="lblRecord_id" runat="server" />
    <asp:CheckBox id="chkOne" runat="server" />
    <asp:TextBox id="para_adj_date_edit" runat="server" />
    <asp:TextBox id="pump_serial_number_edit" runat="server" />
    <asp:TextBox id="crank_balance_semidia_edit" runat="server" />
    <asp:TextBox id="crank_blance_quantity_edit" runat="server" />
    <asp:TextBox id="crank_blance_weight_edit" runat="server" />
    <asp:TextBox id="crank_balance_grav_cen_semidia_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_quantity_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_cent_semidia_edit" runat="server" />
    <asp:TextBox id="big_pulley_diameter_edit" runat="server" />
    <asp:TextBox id="small_pulley_diam_edit" runat="server" />
    <asp:TextBox id="cylinder_pres_edit" runat="server" />
    <asp:TextBox id="pre_adj_stroke_freq_edit" runat="server" />
    <asp:TextBox id="pre_adj_stroke_length_edit" runat="server" />
    <asp:TextBox id="stroke_length_edit" runat="server" />
    <asp:TextBox id="stroke_frequency_edit" runat="server" />
    <asp:TextBox id="remarks_edit" runat="server" />
    <asp:Button id="btnDelete" runat="server" />
    <asp:Button id="btnDeleteAll" runat="server" />
    <asp:CheckBox id="chkAll_head" runat="server" />
    <asp:CheckBox id="chkAll_foot" runat="server" />
  </ItemTemplate>
  <EditItemTemplate>
    <asp:TextBox id="well_id_foot" runat="server" />
    <asp:TextBox id="record_id_foot" runat="server" />
    <asp:TextBox id="para_adj_date_foot" runat="server" />
    <asp:TextBox id="pump_serial_number_foot" runat="server" />
    <asp:TextBox id="crank_balance_semidia_foot" runat="server" />
    <asp:TextBox id="crank_blance_quantity_foot" runat="server" />
    <asp:TextBox id="crank_blance_weight_foot" runat="server" />
    <asp:TextBox id="crank_balance_grav_cen_semidia_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_quantity_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_cent_semidia_foot" runat="server" />
    <asp:TextBox id="big_pulley_diameter_foot" runat="server" />
    <asp:TextBox id="small_pulley_diam_foot" runat="server" />
    <asp:TextBox id="cylinder_pres_foot" runat="server" />
    <asp:TextBox id="pre_adj_stroke_freq_foot" runat="server" />
    <asp:TextBox id="pre_adj_stroke_length_foot" runat="server" />
    <asp:TextBox id="stroke_length_foot" runat="server" />
    <asp:TextBox id="stroke_frequency_foot" runat="server" />
    <asp:TextBox id="remarks_foot" runat="server" />
    <asp:Label id="lblWell_id" runat="server" />
    <asp:Label id="lblRecord_id" runat="server" />
    <asp:CheckBox id="chkOne" runat="server" />
    <asp:TextBox id="para_adj_date_edit" runat="server" />
    <asp:TextBox id="pump_serial_number_edit" runat="server" />
    <asp:TextBox id="crank_balance_semidia_edit" runat="server" />
    <asp:TextBox id="crank_blance_quantity_edit" runat="server" />
    <asp:TextBox id="crank_blance_weight_edit" runat="server" />
    <asp:TextBox id="crank_balance_grav_cen_semidia_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_quantity_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_cent_semidia_edit" runat="server" />
    <asp:TextBox id="big_pulley_diameter_edit" runat="server" />
    <asp:TextBox id="small_pulley_diam_edit" runat="server" />
    <asp:TextBox id="cylinder_pres_edit" runat="server" />
    <asp:TextBox id="pre_adj_stroke_freq_edit" runat="server" />
    <asp:TextBox id="pre_adj_stroke_length_edit" runat="server" />
    <asp:TextBox id="stroke_length_edit" runat="server" />
    <asp:TextBox id="stroke_frequency_edit" runat="server" />
    <asp:TextBox id="remarks_edit" runat="server" />
    <asp:Button id="btnDelete" runat="server" />
    <asp:Button id="btnDeleteAll" runat="server" />
    <asp:CheckBox id="chkAll_head" runat="server" />
    <asp:CheckBox id="chkAll_foot" runat="server" />
  </EditItemTemplate>
  <FooterTemplate>
    <asp:TextBox id="well_id_foot" runat="server" />
    <asp:TextBox id="record_id_foot" runat="server" />
    <asp:TextBox id="para_adj_date_foot" runat="server" />
    <asp:TextBox id="pump_serial_number_foot" runat="server" />
    <asp:TextBox id="crank_balance_semidia_foot" runat="server" />
    <asp:TextBox id="crank_blance_quantity_foot" runat="server" />
    <asp:TextBox id="crank_blance_weight_foot" runat="server" />
    <asp:TextBox id="crank_balance_grav_cen_semidia_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_quantity_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_foot" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_cent_semidia_foot" runat="server" />
    <asp:TextBox id="big_pulley_diameter_foot" runat="server" />
    <asp:TextBox id="small_pulley_diam_foot" runat="server" />
    <asp:TextBox id="cylinder_pres_foot" runat="server" />
    <asp:TextBox id="pre_adj_stroke_freq_foot" runat="server" />
    <asp:TextBox id="pre_adj_stroke_length_foot" runat="server" />
    <asp:TextBox id="stroke_length_foot" runat="server" />
    <asp:TextBox id="stroke_frequency_foot" runat="server" />
    <asp:TextBox id="remarks_foot" runat="server" />
    <asp:Label id="lblWell_id" runat="server" />
    <asp:Label id="lblRecord_id" runat="server" />
    <asp:CheckBox id="chkOne" runat="server" />
    <asp:TextBox id="para_adj_date_edit" runat="server" />
    <asp:TextBox id="pump_serial_number_edit" runat="server" />
    <asp:TextBox id="crank_balance_semidia_edit" runat="server" />
    <asp:TextBox id="crank_blance_quantity_edit" runat="server" />
    <asp:TextBox id="crank_blance_weight_edit" runat="server" />
    <asp:TextBox id="crank_balance_grav_cen_semidia_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_quantity_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_edit" runat="server" />
    <asp:TextBox id="walk_beam_cw_grav_cent_semidia_edit" runat="server" />
    <asp:TextBox id="big_pulley_diameter_edit" runat="server" />
    <asp:TextBox id="small_pulley_diam_edit" runat="server" />
    <asp:TextBox id="cylinder_pres_edit" runat="server" />
    <asp:TextBox id="pre_adj_stroke_freq_edit" runat="server" />
    <asp:TextBox id="pre_adj_stroke_length_edit" runat="server" />
    <asp:TextBox id="stroke_length_edit" runat="server" />
    <asp:TextBox id="stroke_frequency_edit" runat="server" />
    <asp:TextBox id="remarks_edit" runat="server" />
    <asp:Button id="btnDelete" runat="server" />
    <asp:Button id="btnDeleteAll" runat="server" />
    <asp:CheckBox id="chkAll_head" runat="server" />
    <asp:CheckBox id="chkAll_foot" runat="server" />
  </FooterTemplate>
  </asp:TemplateColumn></Columns>
</asp:DataGrid>
</form>
</body>
</html>
