using System;
using System.Data;
using System.Linq;
using Brisalin.LANLEVO.PRD.Basics.BaseResources;
using Brisalin.LANLEVO.PRD.Client.DataModels;
using Brisalin.LANLEVO.PRD.WCF.DataModels;
using Brisalin.LANLEVO.PRD.WCF.Proxys;
using Xunit;

namespace Brisalin.LANLEVO.PRD.Client.Controls.Tests
{
    /// <summary>
    /// The application-server stand-in, called through the proxies as the library calls it.
    /// </summary>
    public class ServerStandInTests
    {
        private static ClientRequestEntity Request(string nameSpace, string name)
        {
            return new ClientRequestEntity { NameSpace = nameSpace, Name = name };
        }

        [Fact]
        public void MasterDataSearchesFilterByTheirArguments()
        {
            // dkGoodsSearchBox: valid, not ceased goods only
            DataTable goods = SystemModuleProxy.Service.SerachGoods(new GoodsEntity { CeaseFlag = 1, ValueFlag = 1 }).Tables[0];
            DataTable allGoods = SystemModuleProxy.Service.SerachGoods(new GoodsEntity()).Tables[0];
            Assert.NotEmpty(goods.Rows);
            Assert.True(allGoods.Rows.Count > goods.Rows.Count);
            Assert.All(goods.Rows.Cast<DataRow>(), r => Assert.Equal("1/1", r["CeaseFlag"] + "/" + r["ValueFlag"]));
            Assert.Equal("0", goods.Rows[0]["sel"]);

            // dkGoodsTypeSearchBox with IsOnlyDisplayEnd: no type whose code prefixes another's
            DataTable leaves = SystemModuleProxy.Service.GetGoodsType(1, 1);
            string[] codes = leaves.Rows.Cast<DataRow>().Select(r => r["GoodsTypeCode"].ToString()).ToArray();
            Assert.NotEmpty(codes);
            Assert.DoesNotContain(codes, c => codes.Any(o => o.Length > c.Length && o.StartsWith(c)));
            Assert.True(SystemModuleProxy.Service.GetGoodsType(1, 0).Rows.Count > leaves.Rows.Count);

            // dkproductionLineSearchBox: only the lines of the purview list
            DataTable lines = SystemModuleProxy.Service.GetProductionLine(new SearchProductionLineEntity { ProcuteLineIDS = "2" }).Tables[0];
            Assert.Equal(new[] { 2 }, lines.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["ProductionLineID"])).ToArray());

            // dkInChecked CheckType 1
            ServiceResultEntity sheets = PMModuleProxyNew.Service.HandleRequest(Request("GBChecked", "seachbox_GetList"));
            Assert.Equal(Constant.ServiceResultStatus.Success, sheets.Status);
            Assert.All(sheets.Data.Tables[0].Rows.Cast<DataRow>(), r => Assert.StartsWith("GB", r["InCheckedNo"].ToString()));
        }

        [Fact]
        public void SignInFillsTheCurrentUserFromTheData()
        {
            Assert.False(LogInStandIn.SignIn("nobody"));
            Assert.True(LogInStandIn.SignIn("admin"));

            UserInfo user = LogInUserInfo.CurrentUser;
            Assert.Equal("admin", user.CurrentUserEntity.UserCode);
            Assert.Contains(user.CurrentUserEntity.UserRangeRightData.Rows.Cast<DataRow>(),
                r => Convert.ToInt32(r["PurviewType"]) == (int)Constant.PurviewType.Organization && r["PurviewID"].ToString() == "-1");
            Assert.NotEmpty(user.GetSystemParameterByName(Constant.SysCacheTable.HR_RES_GENDER, "displayno ASC").Rows);
        }

        [Theory]
        [InlineData("InvoiceLayout", "BarCode", "B03")]
        [InlineData("MouldLableLayout", "MouldLable", "M03")]
        public void LayoutIsSavedListedAndDeleted(string nameSpace, string family, string itemCode)
        {
            // new layout as F_MST_012003 / F_MST_0130 build it: the schema of layout 0, one header row, the item grid
            ClientRequestEntity get = Request(nameSpace, "Get" + family + "PrintLayout");
            get.Properties["LayoutID"] = 0;
            DataSet empty = SystemModuleProxy.Service.DoBarCodePrint(get).Data;
            Assert.Equal(0, empty.Tables[0].Rows.Count);

            DataTable header = empty.Tables[0].Copy();
            DataRow row = header.NewRow();
            row["layoutid"] = 0;
            row["LayoutName"] = "测试模板" + family;
            row["LayoutData"] = new byte[] { 1, 2, 3 };
            row["goodstypeid"] = 6;
            row["goodstypecode"] = "002001";
            row["goodstypename"] = "浴室柜";
            row["Width"] = 60f;
            row["Height"] = 40f;
            row["Remarks"] = "测试";
            header.Rows.Add(row);
            DataTable items = empty.Tables[1].Copy();
            DataRow item = items.NewRow();
            item["LayoutItemID"] = 7;
            item["ItemCode"] = itemCode;
            items.Rows.Add(item);
            ClientRequestEntity add = Request(nameSpace, "SaveAdd" + family + "PrintLayoutData");
            add.Data = new DataSet();
            add.Data.Tables.Add(header);
            add.Data.Tables.Add(items);
            int layoutID = Convert.ToInt32(SystemModuleProxy.Service.DoBarCodePrint(add).Result);
            Assert.True(layoutID > 0);

            get.Properties["layoutid"] = layoutID;
            DataSet saved = SystemModuleProxy.Service.DoBarCodePrint(get).Data;
            Assert.Equal("1", saved.Tables[0].Rows[0]["ValueFlag"]);
            Assert.Equal(itemCode, saved.Tables[1].Rows[0]["ItemCode"]);

            ClientRequestEntity list = Request(nameSpace, "Get" + family + "PrintLayoutList");
            list.Properties["layoutname"] = "测试模板";
            list.Properties["remarks"] = "";
            list.Properties["goodstypecode"] = "002";
            list.Properties["valueflag"] = "1";
            ServiceResultEntity listed = SystemModuleProxy.Service.DoBarCodePrint(list);
            Assert.Equal(Constant.ServiceResultStatus.Successful, listed.Status);
            Assert.Equal(new[] { layoutID }, listed.Data.Tables[0].Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["LayoutID"])).ToArray());

            ClientRequestEntity delete = Request(nameSpace, "Delete" + family + "PrintLayout");
            delete.Properties["LayoutID"] = layoutID;
            Assert.Equal(Constant.ServiceResultStatus.Successful, SystemModuleProxy.Service.DoBarCodePrint(delete).Status);
            Assert.Empty(SystemModuleProxy.Service.DoBarCodePrint(list).Data.Tables[0].Rows);
            Assert.Empty(SystemModuleProxy.Service.DoBarCodePrint(get).Data.Tables[1].Rows);
        }

        [Fact]
        public void PrintDataFollowsTheBarCodeToItsLayout()
        {
            ClientRequestEntity request = Request("InvoiceLayout", "GetBarCodePrintDATA");
            request.Properties["Barcode"] = "100000001";
            request.Properties["IsGBarcode"] = true;
            ServiceResultEntity result = SystemModuleProxy.Service.DoBarCodePrint(request);

            Assert.Equal(Constant.ServiceResultStatus.Success, result.Status);
            Assert.Equal(2, result.Data.Tables.Count);
            Assert.Equal(1, result.Data.Tables[0].Rows.Count);
            Assert.IsType<byte[]>(result.Data.Tables[0].Rows[0]["LayoutData"]);
            DataRow data = result.Data.Tables[1].Rows[0];
            Assert.Equal("坐便器", data["goodstypename"]);
            Assert.Equal(2, Convert.ToInt32(data["printcopies"]));
            Assert.Equal("ZB1001", data["GoodsCode"]);
            Assert.Equal("100000001", data["Barcode"]);

            // a goods type without a valid mould label: the layout table comes back empty
            ClientRequestEntity mould = Request("MouldLableLayout", "GetMouldLablePrintDATA");
            mould.Properties["Barcode"] = "100000004";
            ServiceResultEntity none = SystemModuleProxy.Service.DoBarCodePrint(mould);
            Assert.Equal(Constant.ServiceResultStatus.Success, none.Status);
            Assert.Empty(none.Data.Tables[0].Rows);
            Assert.Equal("浴室柜", none.Data.Tables[1].Rows[0]["goodstypename"]);
        }

        [Fact]
        public void FailingRequestsCarryAMessage()
        {
            ClientRequestEntity unknownBarcode = Request("InvoiceLayout", "GetBarCodePrintDATA");
            unknownBarcode.Properties["Barcode"] = "NO-SUCH-CODE";
            ServiceResultEntity[] failures =
            {
                SystemModuleProxy.Service.DoBarCodePrint(unknownBarcode),
                SystemModuleProxy.Service.DoBarCodePrint(Request("InvoiceLayout", "NoSuchRequest")),
                PCModuleProxyNew.Service.HandleRequest(Request("FPC1101", "NoSuchRequest")),
            };
            Assert.All(failures, f =>
            {
                Assert.Equal(Constant.ServiceResultStatus.Failed, f.Status);
                Assert.False(string.IsNullOrEmpty(f.Message));
            });
        }
    }
}
