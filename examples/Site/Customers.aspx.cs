/*
 * On each load, adds a customer named by the name query value when one is given, then binds the
 * first page of 100 customers to CustomerList.
 */
using System;
using Business.Common.PageUI;
using Business_Logic;
using Model;
using Model.Common;

/// <summary>
/// 客户：添加查询字符串 name 所指的客户，列出全部客户
/// </summary>
public partial class Customers : BasePage
{
    protected void Page_Load(object sender, EventArgs e)
    {
        CustomerBL customers = new CustomerBL();
        string name = Request.QueryString["name"];
        if (!string.IsNullOrEmpty(name))
        {
            // The code is "C" plus the new id padded to three digits, so 7 gives C007 and 1234
            // gives C1234.
            customers.CreateCustomer(new CustomerML
            {
                cCusCode = "C" + new PublicBL().getId("Customer", 1).ToString("000"),
                cCusName = name,
                cCusAbbName = name,
                dCusCreateDatetime = DateTime.Now
            });
        }
        CustomerList.DataSource = customers.getCustomerList(new CustomerML(), "", new PageInfo { PageIndex = 1, PageSize = 100 });
        CustomerList.DataBind();
    }
}
