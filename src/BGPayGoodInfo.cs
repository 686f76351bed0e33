/*
 * Holds the fields of one payment order, with defaults, and turns them into a flat JSON object
 * string with LitJson. Callers fill in the fields and then call ToJson. ToJson copies every scalar
 * field under its own field name. monthCard and growthFund are added only when set, under the
 * snake_case keys month_card and growth_fund.
 */
using LitJson;

public class BGPayGoodInfo
{
    public int type = 0;// 类型：1-钻石，2-月卡，3-成长基金
    public int role_level = 0;// 角色等级，必填
    public int vip_level = 0;// VIP等级，必填
    public int balance = 0;// vip余额，必填
    public JsonData monthCard = null;// 月卡信息(格式：月卡可购买天数_月卡当前位置)，选填
    public JsonData growthFund = null;// 成长基金天数_成长基金当前位置)，选填
    
    public string order_id = string.Empty;// 商户订单号，任意生成但要保证唯一性
    public string goods_describe = "default";// 商品描述，例如 10元充值金币，必填       
    public string goods_icon = string.Empty;// 商品icon ，BASE64 格式的字符串，不填写则使用平台配置的icon
    public string goods_id = string.Empty;// 商品id，体验或者调试时使用
    public string goods_name = string.Empty;// 商品名称，必填
    public string goods_price = string.Empty;// 商品价格，单位是元，必填       
    public string goods_number = string.Empty;// 商品的数量，必填
    public string goods_register_id = string.Empty;// 商品注册 id，可根据实际需求是否填写
    public string role_id = string.Empty;// 角色 id，必填
    public string role_name = string.Empty;// 角色名字，必填
    public string oId = string.Empty;// 客户自有数据 。充值透传参数:游戏方生成的一个长度不超过255字符的字符串，在支付成功通知中，一并以原格式返回给商户服务器。
    public string token = "default";// token参数， 注意，请与用户登录接口保持一致，必填
    public string userName = "";// 用户名，必填
    public string mUID = string.Empty;// 用户Id，必填
    /// <summary>
    /// Evaluated once, when the instance is constructed, as is app_name below; a later change to
    /// the game name reaches an existing order only if the field is reassigned.
    /// </summary>
    public string gameName = ChanConnector.GetGameName();// 游戏名，必填
    public string app_name = ChanConnector.GetGameName();// 游戏名（如果测试参数不正常，可以尝试改为非中文格式，如改为AppName）
    public string server_name = string.Empty;// 区服名字，必填
    public string group_id = string.Empty;// 区服 id，必填
    public string pushinfo = string.Empty;// 角色UID, CP 存储字段，字符串格式，必填
    public string party_name = "default";// 角色帮会 “帮会”或“家族”，可空

    public string ToJson()
    {
        JsonData jsonData = new JsonData();
        jsonData["order_id"] = order_id;
        // The int fields type, role_level, vip_level and balance are written as JSON numbers,
        // while goods_price and goods_number stay JSON strings.
        jsonData["type"] = type;
        jsonData["goods_describe"] = goods_describe;
        jsonData["goods_icon"] = goods_icon;
        jsonData["goods_id"] = goods_id;
        jsonData["goods_name"] = goods_name;
        jsonData["goods_price"] = goods_price;
        jsonData["goods_number"] = goods_number;
        jsonData["goods_register_id"] = goods_register_id;
        jsonData["role_id"] = role_id;
        jsonData["role_name"] = role_name;
        jsonData["role_level"] = role_level;
        jsonData["vip_level"] = vip_level;
        jsonData["oId"] = oId;
        jsonData["token"] = token;
        jsonData["userName"] = userName;
        jsonData["mUID"] = mUID;
        jsonData["gameName"] = gameName;
        jsonData["app_name"] = app_name;
        jsonData["server_name"] = server_name;
        jsonData["group_id"] = group_id;
        jsonData["pushinfo"] = pushinfo;
        jsonData["balance"] = balance;
        jsonData["party_name"] = party_name;

        // The value is the nested JsonData's ToJson text, so it appears as a quoted string rather
        // than a nested object; for example, {"days":30} is stored as "{\"days\":30}". When the
        // field is null, the key is absent altogether.
        if (monthCard != null)
        {
            jsonData["month_card"] = monthCard.ToJson();   
        }

        if (growthFund != null)
        {
            jsonData["growth_fund"] = growthFund.ToJson();               
        }

        return jsonData.ToJson();
    }
}
