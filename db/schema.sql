-- Schema of the site database (SQL Server). Loaded by the stand-in server (stubs/SqlServer)
-- into a new database; statements are separated by lines holding only GO.

CREATE TABLE [BackGround_menu] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[name] nvarchar(4000) NULL DEFAULT (''),
	[menu] nvarchar(4000) NULL DEFAULT (''),
	[touserid] nvarchar(4000) NULL DEFAULT (''),
	[style] nvarchar(4000) NULL DEFAULT (''),
	[rank] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [chinaBank_order] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[order_id] nvarchar(4000) NULL DEFAULT (''),
	[siteid] bigint NULL DEFAULT (0),
	[sitedates] bigint NULL DEFAULT (0),
	[sitespace] bigint NULL DEFAULT (0),
	[money] bigint NULL DEFAULT (0),
	[add_time] datetime NULL DEFAULT (getdate()),
	[oper_userid] bigint NULL DEFAULT (0),
	[valid] int NULL DEFAULT (0),
	[valid_time] datetime NULL DEFAULT (getdate()),
	[valid_info] nvarchar(4000) NULL DEFAULT (''),
	[v_pmode] nvarchar(4000) NULL DEFAULT (''),
	[md5info] nvarchar(4000) NULL DEFAULT (''),
	[bankType] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [chinabank_WAP_Config] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[email] nvarchar(4000) NULL DEFAULT (''),
	[siteid] bigint NULL DEFAULT (0),
	[p1_MerId] nvarchar(4000) NULL DEFAULT (''),
	[merchantKey] nvarchar(4000) NULL DEFAULT (''),
	[Tomoney] bigint NULL DEFAULT (0),
	[isclose] bigint NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[BankType] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [chinabank_wap_order] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[orderID] nvarchar(4000) NULL DEFAULT (''),
	[Amount] decimal(18,2) NULL DEFAULT (0),
	[cardNO] nvarchar(4000) NULL DEFAULT (''),
	[cardPwd] nvarchar(4000) NULL DEFAULT (''),
	[FrpID] nvarchar(4000) NULL DEFAULT (''),
	[Code] nvarchar(4000) NULL DEFAULT (''),
	[CodeInfo] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[bankType] int NULL DEFAULT (0),
	[leftmoney] decimal(18,2) NULL DEFAULT (0),
	[opera_userid] bigint NULL DEFAULT (0),
	[opera_nickname] nvarchar(4000) NULL DEFAULT (''),
	[IP] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [class] (
	[classid] bigint IDENTITY(1,1) NOT NULL,
	[childid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[classname] nvarchar(4000) NULL DEFAULT (''),
	[typeid] int NULL DEFAULT (0),
	[position] nvarchar(4000) NULL DEFAULT (''),
	[smallimg] ntext NULL DEFAULT (''),
	[siteimg] nvarchar(4000) NULL DEFAULT (''),
	[sitelist] int NULL DEFAULT (0),
	[siterowremark] ntext NULL DEFAULT (''),
	[sitedowntip] ntext NULL DEFAULT (''),
	[hits] bigint NULL DEFAULT (0),
	[articlenum] bigint NULL DEFAULT (0),
	[adminusername] ntext NULL DEFAULT (''),
	[introduce] ntext NULL DEFAULT (''),
	[rank] bigint NULL DEFAULT (0),
	[creatdate] datetime NULL DEFAULT (getdate()),
	[ismodel] bigint NULL DEFAULT (0),
	[ishidden] smallint NULL DEFAULT (0),
	[password] nvarchar(4000) NULL DEFAULT (''),
	[needMoney] nvarchar(4000) NULL DEFAULT (''),
	[subMoney] nvarchar(4000) NULL DEFAULT (''),
	[allowUser] nvarchar(4000) NULL DEFAULT (''),
	[topicID] nvarchar(4000) NULL DEFAULT (''),
	[bbsFace] ntext NULL DEFAULT (''),
	[bbsType] ntext NULL DEFAULT (''),
	[total] bigint NULL DEFAULT (0),
	PRIMARY KEY ([classid])
)
GO

CREATE TABLE [class_wap2] (
	[classid] bigint NULL DEFAULT (0),
	[siterowremark2] ntext NULL DEFAULT ('')
)
GO

CREATE TABLE [DomainName] (
	[ID] int IDENTITY(1,1) NOT NULL,
	[domain] nvarchar(4000) NULL DEFAULT (''),
	[realpath] nvarchar(4000) NULL DEFAULT (''),
	[length] int NULL DEFAULT (0),
	[isJump] int NULL DEFAULT (0),
	[filter] nvarchar(4000) NULL DEFAULT (''),
	[title] nvarchar(4000) NULL DEFAULT (''),
	[siteimg] nvarchar(4000) NULL DEFAULT (''),
	[sitebanner] nvarchar(4000) NULL DEFAULT (''),
	[email] nvarchar(4000) NULL DEFAULT (''),
	[tel] nvarchar(4000) NULL DEFAULT (''),
	[copyright] nvarchar(4000) NULL DEFAULT (''),
	[siteid] bigint NULL DEFAULT (0),
	[sitespace] bigint NULL DEFAULT (0),
	[isUseDNS] int NULL DEFAULT (0),
	[siteDates] bigint NULL DEFAULT (0),
	[isCheck] smallint NULL DEFAULT (0),
	[isclose] smallint NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[infolock] ntext NULL DEFAULT (''),
	[infoclose] ntext NULL DEFAULT (''),
	[infodomainname] ntext NULL DEFAULT (''),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [favdetail] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[favtypeid] bigint NULL DEFAULT (0),
	[title] nvarchar(4000) NULL DEFAULT (''),
	[url] nvarchar(4000) NULL DEFAULT (''),
	[adddate] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [favsubject] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[subjectname] nvarchar(4000) NULL DEFAULT (''),
	[subjectlognum] int NULL DEFAULT (0),
	[ordernum] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [fcount] (
	[fid] bigint NULL DEFAULT (0),
	[fyear] nvarchar(4000) NULL DEFAULT (''),
	[fmonth] nvarchar(4000) NULL DEFAULT (''),
	[fweek] nvarchar(4000) NULL DEFAULT (''),
	[fday] nvarchar(4000) NULL DEFAULT (''),
	[fhour] nvarchar(4000) NULL DEFAULT (''),
	[fip] nvarchar(4000) NULL DEFAULT (''),
	[fwindows] nvarchar(4000) NULL DEFAULT (''),
	[fsystem] nvarchar(4000) NULL DEFAULT (''),
	[furl] nvarchar(4000) NULL DEFAULT (''),
	[ftime] datetime NULL DEFAULT (getdate()),
	[fweeknum] nvarchar(4000) NULL DEFAULT (''),
	[fuserid] bigint NULL DEFAULT (0),
	[fuser] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[classname] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0)
)
GO

CREATE TABLE [Form_List] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_type] nvarchar(4000) NULL DEFAULT (''),
	[book_submit] bigint NULL DEFAULT (0),
	[submitName] nvarchar(4000) NULL DEFAULT (''),
	[toMobile] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [Form_List_Detail] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[formid] bigint NULL DEFAULT (0),
	[formName] nvarchar(4000) NULL DEFAULT (''),
	[formText] ntext NULL DEFAULT (''),
	[formType] bigint NULL DEFAULT (0),
	[formLenth] bigint NULL DEFAULT (0),
	[formNeed] bigint NULL DEFAULT (0),
	[VoteCount] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [home] (
	[h_id] bigint NULL DEFAULT (0),
	[homeurl] nvarchar(4000) NULL DEFAULT (''),
	[hometitle] nvarchar(4000) NULL DEFAULT (''),
	[homeemail] nvarchar(4000) NULL DEFAULT (''),
	[homebanzhu] nvarchar(4000) NULL DEFAULT (''),
	[homepassword] nvarchar(4000) NULL DEFAULT (''),
	[homecontent] nvarchar(4000) NULL DEFAULT (''),
	[cookies_time] int NULL DEFAULT (0),
	[t_page] int NULL DEFAULT (0),
	[scount] int NULL DEFAULT (0),
	[stime] int NULL DEFAULT (0),
	[onlinetime] int NULL DEFAULT (0),
	[maxcount] int NULL DEFAULT (0),
	[sopen] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0)
)
GO

CREATE TABLE [mideria] (
	[id] int IDENTITY(1,1) NOT NULL,
	[nameValue] nvarchar(4000) NULL DEFAULT (''),
	[urlValue] nvarchar(4000) NULL DEFAULT (''),
	[uidValue] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [mideria_admin] (
	[id] int IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[createTime] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [mideria_money_logs] (
	[id] int IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[uid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[jinBi] bigint NULL DEFAULT (0),
	[RMB] decimal(18,2) NULL,
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[createTime] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [mideria_reply_words] (
	[id] int IDENTITY(1,1) NOT NULL,
	[replyValue] nvarchar(4000) NULL DEFAULT (''),
	[openValue] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [mideria_svip] (
	[id] int IDENTITY(1,1) NOT NULL,
	[svipId] int NULL DEFAULT (0),
	[vip] int NULL DEFAULT (0),
	[num] int NULL DEFAULT (0),
	[createTime] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [mideria_svip_log] (
	[id] int IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[content] nvarchar(4000) NULL DEFAULT (''),
	[createTime] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [mideria_svip_prize] (
	[id] int IDENTITY(1,1) NOT NULL,
	[prizeId] int NULL DEFAULT (0),
	[minPrizes] decimal(18,2) NULL DEFAULT (0),
	[maxPrizes] decimal(18,2) NULL DEFAULT (0),
	[createTime] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [RiZhi_FenLei] (
	[ID] int IDENTITY(1,1) NOT NULL,
	[FenLeiMingChen] nvarchar(4000) NULL DEFAULT (''),
	[ShiFouXiTongFenLei] bit NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [RiZhi_PingLun] (
	[ID] int IDENTITY(1,1) NOT NULL,
	[NeiRongID] bigint NULL DEFAULT (0),
	[NeiRongBiaoTi] nvarchar(4000) NULL DEFAULT (''),
	[NeiRong] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[siteid] bigint NULL DEFAULT (0),
	[FaBiaoShiJian] datetime NULL DEFAULT (getdate()),
	[B_userid] bigint NULL DEFAULT (0),
	[LouShu] bigint NULL DEFAULT (0),
	[ZhiChi] bigint NULL DEFAULT (0),
	[FanDui] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [RiZhi_RiZhi] (
	[ID] int NULL DEFAULT (0),
	[BiaoTi] nvarchar(4000) NULL DEFAULT (''),
	[NeiRong] ntext NULL DEFAULT (''),
	[SuoShuFenLei] int NULL DEFAULT (0),
	[FenLeiMingChen] nvarchar(4000) NULL DEFAULT (''),
	[ShiFouWeiBo] bit NULL DEFAULT (0),
	[ChuangJianShiJian] datetime NULL DEFAULT (getdate()),
	[siteid] int NULL DEFAULT (0),
	[userid] int NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[ShiFouTuPian] bit NULL DEFAULT (0),
	[ShiFouYinPin] bit NULL DEFAULT (0),
	[ShiFouShiPin] bit NULL DEFAULT (0),
	[FuJianZiYuan] nvarchar(4000) NULL DEFAULT (''),
	[DianJiShu] int NULL DEFAULT (0),
	[PingLunShu] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0)
)
GO

CREATE TABLE [sendSMS] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[sms_mobile] nvarchar(4000) NULL DEFAULT (''),
	[sms_content] nvarchar(4000) NULL DEFAULT (''),
	[sendtime] datetime NULL DEFAULT (getdate()),
	[state] int NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	[QR_img] nvarchar(4000) NULL DEFAULT (''),
	[QR_check_state] int NULL DEFAULT (0),
	[QR_check_time] datetime NULL DEFAULT (getdate()),
	[actionType] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sitetype] (
	[ID] int IDENTITY(1,1) NOT NULL,
	[classname] nvarchar(4000) NULL DEFAULT (''),
	[rank] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [subclass] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[subclassname] nvarchar(4000) NULL DEFAULT (''),
	[rank] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[systype] nvarchar(4000) NULL DEFAULT (''),
	[maker] nvarchar(4000) NULL DEFAULT (''),
	[makedate] datetime NULL DEFAULT (getdate()),
	[makerip] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [sys_ad_show] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[systype] nvarchar(4000) NULL DEFAULT (''),
	[secondShowTop] nvarchar(4000) NULL DEFAULT (''),
	[secondShowDown] nvarchar(4000) NULL DEFAULT (''),
	[threeShowTop] nvarchar(4000) NULL DEFAULT (''),
	[threeShowDown] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0),
	[makerID] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_role_class] (
	[role_id] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0)
)
GO

CREATE TABLE [sys_role_info] (
	[role_id] bigint IDENTITY(1,1) NOT NULL,
	[role_name] nvarchar(4000) NULL DEFAULT (''),
	[role_remark] nvarchar(4000) NULL DEFAULT (''),
	[siteid] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([role_id])
)
GO

CREATE TABLE [sys_user_role] (
	[user_id] bigint NULL DEFAULT (0),
	[role_id] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0)
)
GO

CREATE TABLE [sys_wap_all_type] (
	[typeid] bigint IDENTITY(1,1) NOT NULL,
	[typename] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[creater] nvarchar(4000) NULL DEFAULT (''),
	[rank] bigint NULL DEFAULT (0),
	[systype] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([typeid])
)
GO

CREATE TABLE [sys_wap_attachment] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_id] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	[book_name] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [sys_wap_bbs] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_pub] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_book] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_pub] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_download] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_files] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_gongqiu] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_pub] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	[hangbiaoshi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_message] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[msg_title] nvarchar(4000) NULL DEFAULT (''),
	[msg_content] ntext NULL DEFAULT (''),
	[msg_date] datetime NULL DEFAULT (getdate()),
	[valid_date] datetime NULL DEFAULT (getdate()),
	[pop_flag] int NULL DEFAULT (0),
	[msg_type] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_picture] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_ring] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_director] ntext NULL DEFAULT (''),
	[book_city] ntext NULL DEFAULT (''),
	[book_year] ntext NULL DEFAULT (''),
	[book_lang] ntext NULL DEFAULT (''),
	[book_lable] nvarchar(4000) NULL DEFAULT (''),
	[book_score] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [sys_wap_video] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_date] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_director] ntext NULL DEFAULT (''),
	[book_city] ntext NULL DEFAULT (''),
	[book_year] ntext NULL DEFAULT (''),
	[book_lang] ntext NULL DEFAULT (''),
	[book_lable] nvarchar(4000) NULL DEFAULT (''),
	[book_score] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [systype] (
	[typeid] bigint IDENTITY(1,1) NOT NULL,
	[typename] nvarchar(4000) NULL DEFAULT (''),
	[typepath] nvarchar(4000) NULL DEFAULT (''),
	[type] smallint NULL DEFAULT (0),
	[version] smallint NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[createuserid] bigint NULL DEFAULT (0),
	[createdate] datetime NULL DEFAULT (getdate()),
	[rank] int NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([typeid])
)
GO

CREATE TABLE [systype_siteid] (
	[siteid] bigint NULL DEFAULT (0),
	[systype] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0)
)
GO

CREATE TABLE [user] (
	[userid] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[password] nvarchar(4000) NULL DEFAULT (''),
	[managerlvl] nvarchar(4000) NULL DEFAULT (''),
	[sex] smallint NULL DEFAULT (0),
	[age] smallint NULL DEFAULT (0),
	[shenggao] nvarchar(4000) NULL DEFAULT (''),
	[tizhong] nvarchar(4000) NULL DEFAULT (''),
	[xingzuo] nvarchar(4000) NULL DEFAULT (''),
	[aihao] nvarchar(4000) NULL DEFAULT (''),
	[fenfuo] nvarchar(4000) NULL DEFAULT (''),
	[zhiye] nvarchar(4000) NULL DEFAULT (''),
	[city] nvarchar(4000) NULL DEFAULT (''),
	[mobile] nvarchar(4000) NULL DEFAULT (''),
	[email] nvarchar(4000) NULL DEFAULT (''),
	[money] bigint NULL DEFAULT (0),
	[moneyname] ntext NULL DEFAULT (''),
	[moneyregular] nvarchar(4000) NULL DEFAULT (''),
	[RegTime] datetime NULL DEFAULT (getdate()),
	[LastLoginIP] nvarchar(4000) NULL DEFAULT (''),
	[LoginTimes] bigint NULL DEFAULT (0),
	[LockUser] smallint NULL DEFAULT (0),
	[headimg] nvarchar(4000) NOT NULL DEFAULT (''),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[sitename] nvarchar(4000) NULL DEFAULT (''),
	[siteimg] nvarchar(4000) NULL DEFAULT (''),
	[siteuptip] ntext NULL DEFAULT (''),
	[sitedowntip] ntext NULL DEFAULT (''),
	[siteposition] nvarchar(4000) NULL DEFAULT (''),
	[siterowremark] ntext NULL DEFAULT (''),
	[sitelistflag] smallint NULL DEFAULT (0),
	[sitelist] smallint NULL DEFAULT (0),
	[sitetype] int NULL DEFAULT (0),
	[MaxPerPage_Default] smallint NULL DEFAULT (0),
	[MaxPerPage_Content] smallint NULL DEFAULT (0),
	[MaxFileSize] int NULL DEFAULT (0),
	[SaveUpFilesPath] nvarchar(4000) NULL DEFAULT (''),
	[UpFileType] ntext NULL DEFAULT (''),
	[CharFilter] ntext NULL DEFAULT (''),
	[UAFilter] ntext NULL DEFAULT (''),
	[SessionTimeout] bigint NULL DEFAULT (0),
	[MailServer] nvarchar(4000) NULL DEFAULT (''),
	[MailServerUserName] nvarchar(4000) NULL DEFAULT (''),
	[MailServerPassWord] nvarchar(4000) NULL DEFAULT (''),
	[sitemoneyname] nvarchar(4000) NULL DEFAULT (''),
	[sitespace] bigint NULL DEFAULT (0),
	[myspace] bigint NULL DEFAULT (0),
	[siteRight] smallint NULL DEFAULT (0),
	[isCheck] smallint NULL DEFAULT (0),
	[endTime] datetime NULL DEFAULT (getdate()),
	[SidTimeOut] nvarchar(4000) NULL DEFAULT (''),
	[lvlNumer] ntext NULL DEFAULT (''),
	[lvlTimeImg] ntext NULL DEFAULT (''),
	[lvlRegular] ntext NULL DEFAULT (''),
	[myBankMoney] bigint NULL DEFAULT (0),
	[chuiNiu] nvarchar(4000) NULL DEFAULT (''),
	[version] nvarchar(4000) NULL DEFAULT (''),
	[siteVIP] nvarchar(4000) NULL DEFAULT (''),
	[expR] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	[LastLoginTime] datetime NULL DEFAULT (getdate()),
	[myBankTime] datetime NULL DEFAULT (getdate()),
	[RMB] decimal(18,2) NULL DEFAULT (0),
	[ZoneCount] bigint NULL DEFAULT (0),
	[bbsCount] bigint NULL DEFAULT (0),
	[bbsReCount] bigint NULL DEFAULT (0),
	[actionTime] datetime NULL DEFAULT (getdate()),
	[actionState] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([userid])
)
GO

CREATE TABLE [user_Info] (
	[userid] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[purpost] ntext NULL DEFAULT (''),
	[name] ntext NULL DEFAULT (''),
	[sex] ntext NULL DEFAULT (''),
	[age] ntext NULL DEFAULT (''),
	[CM] ntext NULL DEFAULT (''),
	[KG] ntext NULL DEFAULT (''),
	[city] ntext NULL DEFAULT (''),
	[birthday] ntext NULL DEFAULT (''),
	[nation] ntext NULL DEFAULT (''),
	[star] ntext NULL DEFAULT (''),
	[blood] ntext NULL DEFAULT (''),
	[education] ntext NULL DEFAULT (''),
	[profession] ntext NULL DEFAULT (''),
	[monthpay] ntext NULL DEFAULT (''),
	[religion] ntext NULL DEFAULT (''),
	[love] ntext NULL DEFAULT (''),
	[nature] ntext NULL DEFAULT (''),
	[looks] ntext NULL DEFAULT (''),
	[marriage] ntext NULL DEFAULT (''),
	[QQ] ntext NULL DEFAULT (''),
	[Email] ntext NULL DEFAULT (''),
	[speciality] ntext NULL DEFAULT (''),
	[condition] ntext NULL DEFAULT (''),
	[aphorism] ntext NULL DEFAULT (''),
	[loveClothes] ntext NULL DEFAULT (''),
	[loveStar] ntext NULL DEFAULT (''),
	[loveAnimal] ntext NULL DEFAULT (''),
	[loveFood] ntext NULL DEFAULT (''),
	[loveColor] ntext NULL DEFAULT (''),
	[loveMusic] ntext NULL DEFAULT (''),
	[other] ntext NULL DEFAULT (''),
	[bgimage] nvarchar(4000) NULL DEFAULT (''),
	[ding] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0)
)
GO

CREATE TABLE [user_lock] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[lockuserid] bigint NULL DEFAULT (0),
	[lockdate] bigint NULL DEFAULT (0),
	[operdate] datetime NULL DEFAULT (getdate()),
	[operuserid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [user_regcode] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[regcode] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [vcount] (
	[vid] bigint IDENTITY(1,1) NOT NULL,
	[startcount] bigint NULL DEFAULT (0),
	[vtoday] bigint NULL DEFAULT (0),
	[vyestaday] bigint NULL DEFAULT (0),
	[vtotal] bigint NULL DEFAULT (0),
	[vstarttime] datetime NULL DEFAULT (getdate()),
	[vdate] datetime NULL DEFAULT (getdate()),
	[vtotal1] bigint NULL DEFAULT (0),
	[vip] nvarchar(4000) NULL DEFAULT (''),
	[vmonth] nvarchar(4000) NULL DEFAULT (''),
	[vnowmonth] bigint NULL DEFAULT (0),
	[vpremonth] bigint NULL DEFAULT (0),
	[vyear] nvarchar(4000) NULL DEFAULT (''),
	[vnowyear] bigint NULL DEFAULT (0),
	[vweek] bigint NULL DEFAULT (0),
	[vweeknum] nvarchar(4000) NULL DEFAULT (''),
	[vuser] nvarchar(4000) NULL DEFAULT (''),
	[vpass] nvarchar(4000) NULL DEFAULT (''),
	[vemail] nvarchar(4000) NULL DEFAULT (''),
	[vtitle] nvarchar(4000) NULL DEFAULT (''),
	[vurl] nvarchar(4000) NULL DEFAULT (''),
	[vcontent] nvarchar(4000) NULL DEFAULT (''),
	[vbanzhu] nvarchar(4000) NULL DEFAULT (''),
	[vregtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([vid])
)
GO

CREATE TABLE [wap2_attachment] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[book_id] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_type] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[book_content] nvarchar(4000) NULL DEFAULT (''),
	[book_click] bigint NULL DEFAULT (0),
	[platform] nvarchar(4000) NULL DEFAULT (''),
	[screen] nvarchar(4000) NULL DEFAULT (''),
	[serial] nvarchar(4000) NULL DEFAULT (''),
	[manual] ntext NULL DEFAULT (''),
	[hangbiaoshi] int NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [wap2_bbs_report] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[types] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[bbsid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[ReportType] nvarchar(4000) NULL DEFAULT (''),
	[ReportWhy] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap2_mobile_UA] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[nameCN] nvarchar(4000) NULL DEFAULT (''),
	[nameEN] nvarchar(4000) NULL DEFAULT (''),
	[Mode] nvarchar(4000) NULL DEFAULT (''),
	[Series] nvarchar(4000) NULL DEFAULT (''),
	[OSystem] nvarchar(4000) NULL DEFAULT (''),
	[widthpx] bigint NULL DEFAULT (0),
	[heightpx] bigint NULL DEFAULT (0),
	[version] nvarchar(4000) NULL DEFAULT (''),
	[ischeck] smallint NULL DEFAULT (0),
	[ismodify] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[rand] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[showindex] bigint NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[hangbiaoshi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap2_smallType] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[subclassName] nvarchar(4000) NULL DEFAULT (''),
	[maker] bigint NULL DEFAULT (0),
	[rank] bigint NULL DEFAULT (0),
	[systype] nvarchar(4000) NULL DEFAULT (''),
	[jinBi] bigint NULL DEFAULT (0),
	[jinYan] bigint NULL DEFAULT (0),
	[RMB] money NULL DEFAULT (0),
	[xian] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap2_smallType_log] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[vip] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[lx] int NULL DEFAULT (0),
	[createTime] datetime NULL DEFAULT (getdate()),
	[jinYan] bigint NULL DEFAULT (0),
	[jinBi] bigint NULL DEFAULT (0),
	[RMB] decimal(18,2) NULL DEFAULT (0),
	[yue] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap2_style] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[rank] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[style] text NULL DEFAULT (''),
	[style_type] int NULL DEFAULT (0),
	[style_name] varchar(4000) NULL DEFAULT (''),
	[create_user] varchar(4000) NULL DEFAULT (''),
	[create_time] datetime NULL DEFAULT (getdate()),
	[style_color] varchar(4000) NULL DEFAULT (''),
	[issystem] bigint NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [wap2_subclass] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[subclassname] nvarchar(4000) NULL DEFAULT (''),
	[rank] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[systype] nvarchar(4000) NULL DEFAULT (''),
	[maker] nvarchar(4000) NULL DEFAULT (''),
	[makedate] datetime NULL DEFAULT (getdate()),
	[makerip] nvarchar(4000) NULL DEFAULT (''),
	[hangbiaoshi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [wap2_user_style] (
	[user_id] bigint NULL DEFAULT (0),
	[style_id] bigint NULL DEFAULT (0)
)
GO

CREATE TABLE [wap2_userGuessBook] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[fromuserid] bigint NULL DEFAULT (0),
	[fromnickname] nvarchar(4000) NULL DEFAULT (''),
	[content] ntext NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap2_visitZone] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[touserid] bigint NULL DEFAULT (0),
	[tonickname] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap3_htmlContent] (
	[siteid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[html3_2] ntext NULL DEFAULT (''),
	[config3_2] ntext NULL DEFAULT (''),
	[html3_3] ntext NULL DEFAULT (''),
	[config3_3] ntext NULL DEFAULT (''),
	[html4_2] ntext NULL DEFAULT (''),
	[config4_2] ntext NULL DEFAULT (''),
	[html4_3] ntext NULL DEFAULT (''),
	[config4_3] ntext NULL DEFAULT (''),
	[MakerID] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[hangbiaoshi] bigint NULL DEFAULT (0)
)
GO

CREATE TABLE [wap3_ModelFunc] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[typeid] bigint NULL DEFAULT (0),
	[systemID] bigint NULL DEFAULT (0),
	[isSystem] smallint NULL DEFAULT (0),
	[HtmlTitle] nvarchar(4000) NULL DEFAULT (''),
	[HtmlContent] ntext NULL DEFAULT (''),
	[config] ntext NULL DEFAULT (''),
	[MakerID] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[hangbiaoshi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap3_ModelPage] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[typeid] bigint NULL DEFAULT (0),
	[systemID] bigint NULL DEFAULT (0),
	[isSystem] smallint NULL DEFAULT (0),
	[HtmlTitle] nvarchar(4000) NULL DEFAULT (''),
	[HtmlContent] ntext NULL DEFAULT (''),
	[config] ntext NULL DEFAULT (''),
	[MakerID] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[hangbiaoshi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap3_style] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[rank] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[style] text NULL DEFAULT (''),
	[style_type] int NULL DEFAULT (0),
	[style_name] varchar(4000) NULL DEFAULT (''),
	[create_user] varchar(4000) NULL DEFAULT (''),
	[create_time] datetime NULL DEFAULT (getdate()),
	[style_color] varchar(4000) NULL DEFAULT (''),
	[issystem] bigint NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [wap5_form] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[documentID] bigint NULL DEFAULT (0),
	[formid] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[fieldname] varchar(64) NULL DEFAULT (''),
	[fieldtitle] varchar(64) NULL DEFAULT (''),
	[fieldtip] varchar(128) NULL DEFAULT (''),
	[fieldvalue] nvarchar(1000) NULL DEFAULT (''),
	[fieldtype] varchar(64) NULL DEFAULT (''),
	[fieldformat] varchar(128) NULL DEFAULT (''),
	[isnotnull] varchar(64) NULL DEFAULT (''),
	[rank] bigint NULL DEFAULT (0),
	[ComponentAddID] bigint NULL DEFAULT (0),
	[name] nvarchar(4000) NULL DEFAULT (''),
	[type] nvarchar(4000) NULL DEFAULT (''),
	[form_length] bigint NULL DEFAULT (0),
	[form_default] nvarchar(4000) NULL DEFAULT (''),
	[isMust] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap5_formData] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[formid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap5_htmlContent] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[rank] bigint NULL DEFAULT (0),
	[moduleType] int NULL DEFAULT (0),
	[attr_layout] int NULL DEFAULT (0),
	[attr_sourceId] bigint NULL DEFAULT (0),
	[attr_sortby] int NULL DEFAULT (0),
	[attr_title] nvarchar(4000) NULL DEFAULT (''),
	[attr_module_cont] ntext NULL DEFAULT (''),
	[attr_record_ren] int NULL DEFAULT (0),
	[attr_record_num] int NULL DEFAULT (0),
	[attr_identifier] nvarchar(4000) NULL DEFAULT (''),
	[attr_paging] int NULL DEFAULT (0),
	[attr_numperpage] int NULL DEFAULT (0),
	[attr_pic_showing] int NULL DEFAULT (0),
	[attr_title_isShows] int NULL DEFAULT (0),
	[attr_align] int NULL DEFAULT (0),
	[attr_padding] int NULL DEFAULT (0),
	[attr_show_method] int NULL DEFAULT (0),
	[attr_pic_size] int NULL DEFAULT (0),
	[attr_send_mode] int NULL DEFAULT (0),
	[attr_email] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	[contenttype] int NULL DEFAULT (0),
	[subject] varchar(64) NULL DEFAULT (''),
	[intro] nvarchar(4000) NULL DEFAULT (''),
	[htmlText] nvarchar(4000) NULL DEFAULT (''),
	[created] datetime NULL DEFAULT (getdate()),
	[user_id] bigint NULL DEFAULT (0),
	[readnum] bigint NULL DEFAULT (0),
	[httphittest] datetime NULL DEFAULT (getdate()),
	[ispurview] bigint NULL DEFAULT (0),
	[roleid] bigint NULL DEFAULT (0),
	[filename] varchar(64) NULL DEFAULT (''),
	[pic] varchar(128) NULL DEFAULT (''),
	[isrecommend] int NULL DEFAULT (0),
	[Displaytype] int NULL DEFAULT (0),
	[linkurl] varchar(128) NULL DEFAULT (''),
	[titlecolor] varchar(64) NULL DEFAULT (''),
	[numid] bigint NULL DEFAULT (0),
	[model] varchar(64) NULL DEFAULT (''),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap5_style] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[rank] bigint NULL DEFAULT (0),
	[siteid] bigint NULL DEFAULT (0),
	[style] text NULL DEFAULT (''),
	[style_type] int NULL DEFAULT (0),
	[style_name] varchar(4000) NULL DEFAULT (''),
	[create_user] varchar(4000) NULL DEFAULT (''),
	[create_time] datetime NULL DEFAULT (getdate()),
	[style_color] varchar(4000) NULL DEFAULT (''),
	[issystem] bigint NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [wap_action] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[issystem] int NULL DEFAULT (0),
	[actionID] int NULL DEFAULT (0),
	[actionName] nvarchar(4000) NULL DEFAULT (''),
	[actionPath] nvarchar(4000) NULL DEFAULT (''),
	[num] int NULL DEFAULT (0),
	[numFinish] int NULL DEFAULT (0),
	[state] int NULL DEFAULT (0),
	[per] int NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_adlink] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_pub] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[sendMoney] int NULL DEFAULT (0),
	[hasMoney] int NULL DEFAULT (0),
	[isCheck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_adlinkre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[myGetMoney] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_airplane] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[planeltd] nvarchar(4000) NULL DEFAULT (''),
	[smallimg] nvarchar(4000) NULL DEFAULT (''),
	[planeNum] nvarchar(4000) NULL DEFAULT (''),
	[planeType] nvarchar(4000) NULL DEFAULT (''),
	[seatType] nvarchar(4000) NULL DEFAULT (''),
	[money] int NULL DEFAULT (0),
	[startCity] nvarchar(4000) NULL DEFAULT (''),
	[endCity] nvarchar(4000) NULL DEFAULT (''),
	[startTime] datetime NULL DEFAULT (getdate()),
	[endTime] datetime NULL DEFAULT (getdate()),
	[istop] int NULL DEFAULT (0),
	[isgood] int NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[hits] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[ischeck] smallint NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_airplaneOrder] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[airplaneid] bigint NULL DEFAULT (0),
	[airplanename] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[num] bigint NULL DEFAULT (0),
	[tel] nvarchar(4000) NULL DEFAULT (''),
	[address] nvarchar(4000) NULL DEFAULT (''),
	[starttime] nvarchar(4000) NULL DEFAULT (''),
	[content] ntext NULL DEFAULT (''),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[state] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_album] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] ntext NULL DEFAULT (''),
	[book_file] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[ischeck] smallint NULL DEFAULT (0),
	[ishidden] int NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_albumre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_albumSubject] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[subjectname] nvarchar(4000) NULL DEFAULT (''),
	[subjectlognum] bigint NULL DEFAULT (0),
	[ordernum] bigint NULL DEFAULT (0),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_background] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[bgname] nvarchar(4000) NULL DEFAULT (''),
	[bgimage] nvarchar(4000) NULL DEFAULT (''),
	[needmoney] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[makeid] bigint NULL DEFAULT (0),
	[types] bigint NULL DEFAULT (0),
	[issystem] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_bankLog] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[actionName] nvarchar(4000) NULL DEFAULT (''),
	[money] nvarchar(4000) NULL DEFAULT (''),
	[leftMoney] nvarchar(4000) NULL DEFAULT (''),
	[opera_userid] bigint NULL DEFAULT (0),
	[opera_nickname] nvarchar(4000) NULL DEFAULT (''),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[ip] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_bbs] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_pub] nvarchar(4000) NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[book_good] int NULL DEFAULT (0),
	[book_top] int NULL DEFAULT (0),
	[sysid] bigint NULL DEFAULT (0),
	[reDate] datetime NULL DEFAULT (getdate()),
	[reShow] int NULL DEFAULT (0),
	[suport] bigint NULL DEFAULT (0),
	[oppose] bigint NULL DEFAULT (0),
	[topic] bigint NULL DEFAULT (0),
	[islock] smallint NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[isVote] int NULL DEFAULT (0),
	[whylock] nvarchar(4000) NULL DEFAULT (''),
	[sendMoney] int NULL DEFAULT (0),
	[hasMoney] int NULL DEFAULT (0),
	[isdown] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[viewtype] bigint NULL DEFAULT (0),
	[viewmoney] bigint NULL DEFAULT (0),
	[freeMoney] bigint NULL DEFAULT (0),
	[freeLeftMoney] bigint NULL DEFAULT (0),
	[freeRule] nvarchar(4000) NULL DEFAULT (''),
	[book_img] nvarchar(4000) NULL DEFAULT (''),
	[MarkSixBetID] bigint NULL DEFAULT (0),
	[MarkSixWin] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[myGetMoney] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_bbs_MarkSix] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[years] nvarchar(4000) NULL DEFAULT (''),
	[period] bigint NULL DEFAULT (0),
	[ball1] nvarchar(4000) NULL DEFAULT (''),
	[ball2] nvarchar(4000) NULL DEFAULT (''),
	[ball3] nvarchar(4000) NULL DEFAULT (''),
	[ball4] nvarchar(4000) NULL DEFAULT (''),
	[ball5] nvarchar(4000) NULL DEFAULT (''),
	[ball6] nvarchar(4000) NULL DEFAULT (''),
	[ballTeMa] nvarchar(4000) NULL DEFAULT (''),
	[OpenTime] datetime NULL DEFAULT (getdate()),
	[state] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_bbs_MarkSix_bet] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[bbsid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[years] nvarchar(4000) NULL DEFAULT (''),
	[peroid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[types] int NULL DEFAULT (0),
	[types_content] nvarchar(4000) NULL DEFAULT (''),
	[num] bigint NULL DEFAULT (0),
	[betTime] datetime NULL DEFAULT (getdate()),
	[betMoney] bigint NULL DEFAULT (0),
	[GetMoney] bigint NULL DEFAULT (0),
	[state] int NULL DEFAULT (0),
	[attribute] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_bbs_vote] (
	[vid] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[id] bigint NULL DEFAULT (0),
	[voteTitle] nvarchar(4000) NULL DEFAULT (''),
	[voteClick] bigint NULL DEFAULT (0),
	[voteWho] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[Whovote] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([vid])
)
GO

CREATE TABLE [wap_bbsre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[myGetMoney] int NULL DEFAULT (0),
	[book_top] smallint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[ischeck] int NULL DEFAULT (0),
	[isdown] int NULL DEFAULT (0),
	[reply] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_book] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_pub] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[ischeck] smallint NULL DEFAULT (0),
	[makerid] nvarchar(4000) NULL DEFAULT (''),
	[book_file] ntext NULL DEFAULT (''),
	[book_fileINFO] ntext NULL DEFAULT (''),
	[book_img] nvarchar(4000) NULL DEFAULT (''),
	[smalltype] bigint NULL DEFAULT (0),
	[keywords] nvarchar(4000) NULL DEFAULT (''),
	[descriptions] nvarchar(4000) NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[sysid] bigint NULL DEFAULT (0),
	[xi] bigint NULL DEFAULT (0),
	[nu] bigint NULL DEFAULT (0),
	[han] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_bookre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[ischeck] bigint NULL DEFAULT (0),
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[OperateID] bigint NULL DEFAULT (0),
	[OperateDate] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_card] (
	[userid] bigint NULL DEFAULT (0),
	[ltd] nvarchar(4000) NULL DEFAULT (''),
	[realname] nvarchar(4000) NULL DEFAULT (''),
	[nameID] nvarchar(4000) NULL DEFAULT (''),
	[zhiye] nvarchar(4000) NULL DEFAULT (''),
	[tel] nvarchar(4000) NULL DEFAULT (''),
	[mobile] nvarchar(4000) NULL DEFAULT (''),
	[email] nvarchar(4000) NULL DEFAULT (''),
	[website] nvarchar(4000) NULL DEFAULT (''),
	[address] nvarchar(4000) NULL DEFAULT (''),
	[post] nvarchar(4000) NULL DEFAULT (''),
	[sale] nvarchar(4000) NULL DEFAULT (''),
	[bank] nvarchar(4000) NULL DEFAULT (''),
	[cardnum] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[ishidden] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0)
)
GO

CREATE TABLE [wap_download] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] ntext NULL DEFAULT (''),
	[book_file] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[sysid] bigint NULL DEFAULT (0),
	[money] bigint NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[book_down] bigint NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_imgTrue] nvarchar(4000) NULL DEFAULT (''),
	[updateInfo] nvarchar(4000) NULL DEFAULT (''),
	[softMoney] nvarchar(4000) NULL DEFAULT (''),
	[softSafe] nvarchar(4000) NULL DEFAULT (''),
	[softVer] nvarchar(4000) NULL DEFAULT (''),
	[softLtd] nvarchar(4000) NULL DEFAULT (''),
	[softLang] nvarchar(4000) NULL DEFAULT (''),
	[book_lable] nvarchar(4000) NULL DEFAULT (''),
	[book_top] bigint NULL DEFAULT (0),
	[book_good] bigint NULL DEFAULT (0),
	[book_recommend] bigint NULL DEFAULT (0),
	[book_score] bigint NULL DEFAULT (0),
	[ding] bigint NULL DEFAULT (0),
	[yiban] bigint NULL DEFAULT (0),
	[cai] bigint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_downloadre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_friends] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[frienduserid] bigint NULL DEFAULT (0),
	[friendusername] nvarchar(4000) NULL DEFAULT (''),
	[friendnickname] nvarchar(4000) NULL DEFAULT (''),
	[rank] int NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[friendtype] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_gongqiu] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_pub] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[sysid] bigint NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_guessbook] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_pub] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[book_good] int NULL DEFAULT (0),
	[book_top] int NULL DEFAULT (0),
	[ishidden] smallint NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_guessbookre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_hotel] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[name] nvarchar(4000) NULL DEFAULT (''),
	[smallimg] nvarchar(4000) NULL DEFAULT (''),
	[address] nvarchar(4000) NULL DEFAULT (''),
	[city] nvarchar(4000) NULL DEFAULT (''),
	[roomtype] nvarchar(4000) NULL DEFAULT (''),
	[lvl] nvarchar(4000) NULL DEFAULT (''),
	[showMoney] nvarchar(4000) NULL DEFAULT (''),
	[orderMoney] nvarchar(4000) NULL DEFAULT (''),
	[otherroomtype] nvarchar(4000) NULL DEFAULT (''),
	[othershowmoney] nvarchar(4000) NULL DEFAULT (''),
	[otherordermoney] nvarchar(4000) NULL DEFAULT (''),
	[about] ntext NULL DEFAULT (''),
	[hits] bigint NULL DEFAULT (0),
	[istop] int NULL DEFAULT (0),
	[isgood] int NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[ischeck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_hotelOrder] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[hotelid] bigint NULL DEFAULT (0),
	[hotelname] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[username] nvarchar(4000) NULL DEFAULT (''),
	[days] bigint NULL DEFAULT (0),
	[starttime] datetime NULL DEFAULT (getdate()),
	[endtime] datetime NULL DEFAULT (getdate()),
	[tel] nvarchar(4000) NULL DEFAULT (''),
	[content] ntext NULL DEFAULT (''),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[state] bigint NULL DEFAULT (0),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_link] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_pub] nvarchar(4000) NULL DEFAULT (''),
	[book_content] nvarchar(4000) NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[book_good] int NULL DEFAULT (0),
	[book_top] int NULL DEFAULT (0),
	[ishidden] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[redirectURL] nvarchar(4000) NULL DEFAULT (''),
	[book_img] nvarchar(4000) NULL DEFAULT (''),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	[last_time] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_log] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[oper_userid] bigint NULL DEFAULT (0),
	[oper_nickname] nvarchar(4000) NULL DEFAULT (''),
	[oper_type] bigint NULL DEFAULT (0),
	[log_info] ntext NULL DEFAULT (''),
	[oper_ip] nvarchar(4000) NULL DEFAULT (''),
	[oper_time] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_message] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[title] ntext NULL DEFAULT (''),
	[content] ntext NULL DEFAULT (''),
	[touserid] bigint NULL DEFAULT (0),
	[tonickname] nvarchar(4000) NULL DEFAULT (''),
	[isnew] smallint NULL DEFAULT (0),
	[issystem] smallint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_num] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[content] nvarchar(4000) NULL DEFAULT (''),
	[price] bigint NULL DEFAULT (0),
	[typeid] bigint NULL DEFAULT (0),
	[rank] bigint NULL DEFAULT (0),
	[n1] int NULL DEFAULT (0),
	[n2] int NULL DEFAULT (0),
	[n3] int NULL DEFAULT (0),
	[n4] int NULL DEFAULT (0),
	[n5] int NULL DEFAULT (0),
	[n6] int NULL DEFAULT (0),
	[n7] int NULL DEFAULT (0),
	[n8] int NULL DEFAULT (0),
	[n9] int NULL DEFAULT (0),
	[n10] int NULL DEFAULT (0),
	[n11] int NULL DEFAULT (0),
	[n12] int NULL DEFAULT (0),
	[n13] int NULL DEFAULT (0),
	[n14] int NULL DEFAULT (0),
	[n15] int NULL DEFAULT (0),
	[n16] int NULL DEFAULT (0),
	[n17] int NULL DEFAULT (0),
	[n18] int NULL DEFAULT (0),
	[n19] int NULL DEFAULT (0),
	[n20] int NULL DEFAULT (0),
	[n21] int NULL DEFAULT (0),
	[n22] int NULL DEFAULT (0),
	[n23] int NULL DEFAULT (0),
	[n24] int NULL DEFAULT (0),
	[n25] int NULL DEFAULT (0),
	[n26] int NULL DEFAULT (0),
	[n27] int NULL DEFAULT (0),
	[n28] int NULL DEFAULT (0),
	[n29] int NULL DEFAULT (0),
	[n30] int NULL DEFAULT (0),
	[n31] int NULL DEFAULT (0),
	[n32] int NULL DEFAULT (0),
	[n33] int NULL DEFAULT (0),
	[n34] int NULL DEFAULT (0),
	[n35] int NULL DEFAULT (0),
	[n36] int NULL DEFAULT (0),
	[n37] int NULL DEFAULT (0),
	[n38] int NULL DEFAULT (0),
	[n39] int NULL DEFAULT (0),
	[n40] int NULL DEFAULT (0),
	[n41] int NULL DEFAULT (0),
	[n42] int NULL DEFAULT (0),
	[n43] int NULL DEFAULT (0),
	[n44] int NULL DEFAULT (0),
	[n45] int NULL DEFAULT (0),
	[n46] int NULL DEFAULT (0),
	[n47] int NULL DEFAULT (0),
	[n48] int NULL DEFAULT (0),
	[n49] int NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_Oauth] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_PageModel] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[typeid] bigint NULL DEFAULT (0),
	[pageName] nvarchar(4000) NULL DEFAULT (''),
	[HTMLCode] ntext NULL DEFAULT (''),
	[part] nvarchar(4000) NULL DEFAULT (''),
	[ver] nvarchar(4000) NULL DEFAULT (''),
	[keyclassid] nvarchar(4000) NULL DEFAULT (''),
	[keyfunction] nvarchar(4000) NULL DEFAULT (''),
	[rank] int NULL DEFAULT (0),
	[ishidden] int NULL DEFAULT (0),
	[images] nvarchar(4000) NULL DEFAULT (''),
	[makeid] bigint NULL DEFAULT (0),
	[addtime] datetime NULL DEFAULT (getdate()),
	[issystem] int NULL DEFAULT (0),
	[hangbiaoshi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_paimai] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_pub] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[book_good] int NULL DEFAULT (0),
	[book_top] int NULL DEFAULT (0),
	[book_smallimg] nvarchar(4000) NULL DEFAULT (''),
	[book_hottel] nvarchar(4000) NULL DEFAULT (''),
	[book_shortmessage] datetime NULL DEFAULT (getdate()),
	[book_xinghao] nvarchar(4000) NULL DEFAULT (''),
	[book_jiage] bigint NULL DEFAULT (0),
	[book_yhjiage] bigint NULL DEFAULT (0),
	[is_valid] smallint NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_file] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_paimaiOrder] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[productid] bigint NULL DEFAULT (0),
	[productmoney] bigint NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[orderdate] datetime NULL DEFAULT (getdate()),
	[state] bigint NULL DEFAULT (0),
	[iswinner] bigint NULL DEFAULT (0),
	[wintime] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_paimaire] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] nvarchar(4000) NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_picture] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] ntext NULL DEFAULT (''),
	[book_file] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[sysid] bigint NULL DEFAULT (0),
	[money] bigint NULL DEFAULT (0),
	[nextPage] int NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[book_down] bigint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[book_fileINFO] ntext NULL DEFAULT (''),
	[book_fileOri] ntext NULL DEFAULT (''),
	[keywords] ntext NULL DEFAULT (''),
	[descriptions] ntext NULL DEFAULT (''),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_picturere] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_qiandao] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[date] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_ring] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] ntext NULL DEFAULT (''),
	[book_file] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[sysid] bigint NULL DEFAULT (0),
	[money] bigint NULL DEFAULT (0),
	[book_down] bigint NULL DEFAULT (0),
	[isCheck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_director] ntext NULL DEFAULT (''),
	[book_city] ntext NULL DEFAULT (''),
	[book_year] ntext NULL DEFAULT (''),
	[book_lang] ntext NULL DEFAULT (''),
	[book_lable] nvarchar(4000) NULL DEFAULT (''),
	[book_score] decimal(18,2) NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_ringre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_rizhi] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	[book_author] nvarchar(4000) NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] ntext NULL DEFAULT (''),
	[book_file] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[ishidden] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[book_type] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[book_good] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_rizhire] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	[ischeck] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_rizhiSubject] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[subjectname] nvarchar(4000) NULL DEFAULT (''),
	[subjectlognum] bigint NULL DEFAULT (0),
	[ordernum] bigint NULL DEFAULT (0),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_room] (
	[ID] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[classid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[content] nvarchar(4000) NULL DEFAULT (''),
	[tonickname] nvarchar(4000) NULL DEFAULT (''),
	[times] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE TABLE [wap_shop] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_pub] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[book_good] int NULL DEFAULT (0),
	[book_top] int NULL DEFAULT (0),
	[book_smallimg] nvarchar(4000) NULL DEFAULT (''),
	[book_hottel] bigint NULL DEFAULT (0),
	[book_shortmessage] nvarchar(4000) NULL DEFAULT (''),
	[book_xinghao] nvarchar(4000) NULL DEFAULT (''),
	[book_jiage] decimal(18,2) NULL DEFAULT (0),
	[book_yhjiage] decimal(18,2) NULL DEFAULT (0),
	[isCheck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_file] ntext NULL DEFAULT (''),
	[book_fileINFO] ntext NULL DEFAULT (''),
	[book_charge] decimal(18,2) NULL DEFAULT (0),
	[saleCount] bigint NULL DEFAULT (0),
	[book_content_img] ntext NULL DEFAULT (''),
	[book_gongxiao] ntext NULL DEFAULT (''),
	[book_tishi] ntext NULL DEFAULT (''),
	[book_xingxing] ntext NULL DEFAULT (''),
	[book_otherTitle] ntext NULL DEFAULT (''),
	[book_otherContent] ntext NULL DEFAULT (''),
	[book_tip] ntext NULL DEFAULT (''),
	[book_copyid] bigint NULL DEFAULT (0),
	[autoDelivery] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_shopAutoDelivery] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[gettime] datetime NULL DEFAULT (getdate()),
	[orderid] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_shopCar] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[shopName] nvarchar(4000) NULL DEFAULT (''),
	[shopNum] int NULL DEFAULT (0),
	[shopRMB] decimal(18,2) NULL DEFAULT (0),
	[shopTotal] bigint NULL DEFAULT (0),
	[shopColor_typeName] nvarchar(4000) NULL DEFAULT (''),
	[shopColor] nvarchar(4000) NULL DEFAULT (''),
	[shopImage] nvarchar(4000) NULL DEFAULT (''),
	[shopXinghao_typeName] nvarchar(4000) NULL DEFAULT (''),
	[shopXinghao] nvarchar(4000) NULL DEFAULT (''),
	[shopListID] bigint NULL DEFAULT (0),
	[shopID] bigint NULL DEFAULT (0),
	[states] int NULL DEFAULT (0),
	[types] int NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_shoplist] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[shopID] bigint NULL DEFAULT (0),
	[customNumber] nvarchar(4000) NULL DEFAULT (''),
	[color] nvarchar(4000) NULL DEFAULT (''),
	[colorImage] nvarchar(4000) NULL DEFAULT (''),
	[colorRMB1] decimal(18,2) NULL DEFAULT (0),
	[colorRMB2] decimal(18,2) NULL DEFAULT (0),
	[total] bigint NULL DEFAULT (0),
	[sendMoney] bigint NULL DEFAULT (0),
	[rank] int NULL DEFAULT (0),
	[keyID] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_shoplistBuy] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[shopName] nvarchar(4000) NULL DEFAULT (''),
	[shopNum] int NULL DEFAULT (0),
	[shopRMB] decimal(18,2) NULL DEFAULT (0),
	[shopColor_typeName] nvarchar(4000) NULL DEFAULT (''),
	[shopColor] nvarchar(4000) NULL DEFAULT (''),
	[shopImage] nvarchar(4000) NULL DEFAULT (''),
	[shopXinghao_typeName] nvarchar(4000) NULL DEFAULT (''),
	[shopXinghao] nvarchar(4000) NULL DEFAULT (''),
	[shopListID] bigint NULL DEFAULT (0),
	[shopID] bigint NULL DEFAULT (0),
	[states] int NULL DEFAULT (0),
	[types] int NULL DEFAULT (0),
	[orderID] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_shopOrder] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[productid] bigint NULL DEFAULT (0),
	[productname] nvarchar(4000) NULL DEFAULT (''),
	[productxinghao] ntext NULL DEFAULT (''),
	[productjiage] decimal(18,2) NULL DEFAULT (0),
	[productcount] bigint NULL DEFAULT (0),
	[productmoney] decimal(18,2) NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[state] int NULL DEFAULT (0),
	[orderdate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_charge] decimal(18,2) NULL DEFAULT (0),
	[book_reply] nvarchar(4000) NULL DEFAULT (''),
	[orderID] nvarchar(4000) NULL DEFAULT (''),
	[paystate] nvarchar(4000) NULL DEFAULT (''),
	[book_classid] bigint NULL DEFAULT (0),
	[mobile] nvarchar(4000) NULL DEFAULT (''),
	[fromUserID] bigint NULL DEFAULT (0),
	[fromLinkID] bigint NULL DEFAULT (0),
	[kuaidiName] nvarchar(4000) NULL DEFAULT (''),
	[kuaidiNum] nvarchar(4000) NULL DEFAULT (''),
	[payTime] datetime NULL DEFAULT (getdate()),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_shopre] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_sms_reg] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[myorder] nvarchar(4000) NULL DEFAULT (''),
	[myorderid] bigint NULL DEFAULT (0),
	[checkCode] nvarchar(4000) NULL DEFAULT (''),
	[isClose] int NULL DEFAULT (0),
	[remark] nvarchar(4000) NULL DEFAULT (''),
	[firstname] nvarchar(4000) NULL DEFAULT (''),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_vcount_Detail] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[types] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[localURL] nvarchar(4000) NULL DEFAULT (''),
	[welcomeURL] nvarchar(4000) NULL DEFAULT (''),
	[fromTypes] nvarchar(4000) NULL DEFAULT (''),
	[search] nvarchar(4000) NULL DEFAULT (''),
	[searchKey] nvarchar(4000) NULL DEFAULT (''),
	[UA] nvarchar(4000) NULL DEFAULT (''),
	[browser] nvarchar(4000) NULL DEFAULT (''),
	[IP] nvarchar(4000) NULL DEFAULT (''),
	[city1] nvarchar(4000) NULL DEFAULT (''),
	[city2] nvarchar(4000) NULL DEFAULT (''),
	[net] nvarchar(4000) NULL DEFAULT (''),
	[everyDate] datetime NULL DEFAULT (getdate()),
	[HangBiaoShi] int NULL DEFAULT (0),
	[mobile] nvarchar(4000) NULL DEFAULT (''),
	[cookies] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[classname] nvarchar(4000) NULL DEFAULT (''),
	[book_title] nvarchar(4000) NULL DEFAULT (''),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_vcount_everyDate] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[types] bigint NULL DEFAULT (0),
	[everyDate] datetime NULL DEFAULT (getdate()),
	[PV] bigint NULL DEFAULT (0),
	[UV] bigint NULL DEFAULT (0),
	[VV] bigint NULL DEFAULT (0),
	[IP] bigint NULL DEFAULT (0),
	[SH_google] bigint NULL DEFAULT (0),
	[SH_soso] bigint NULL DEFAULT (0),
	[SH_baidu] bigint NULL DEFAULT (0),
	[SH_sogou] bigint NULL DEFAULT (0),
	[SH_yahoo] bigint NULL DEFAULT (0),
	[SH_bing] bigint NULL DEFAULT (0),
	[SH_youdao] bigint NULL DEFAULT (0),
	[SH_gougou] bigint NULL DEFAULT (0),
	[CT_beijing] bigint NULL DEFAULT (0),
	[CT_shanghai] bigint NULL DEFAULT (0),
	[CT_guangzhou] bigint NULL DEFAULT (0),
	[CT_shenzhen] bigint NULL DEFAULT (0),
	[NT_ChinaMobile] bigint NULL DEFAULT (0),
	[NT_ChinaUnicom] bigint NULL DEFAULT (0),
	[NT_ChinaTelecom] bigint NULL DEFAULT (0),
	[BS_Safari] bigint NULL DEFAULT (0),
	[BS_Chrome] bigint NULL DEFAULT (0),
	[BS_Opera] bigint NULL DEFAULT (0),
	[BS_IE] bigint NULL DEFAULT (0),
	[BS_UC] bigint NULL DEFAULT (0),
	[BS_QQ] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_video] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_ext] nvarchar(4000) NULL DEFAULT (''),
	[book_size] nvarchar(4000) NULL DEFAULT (''),
	[book_img] ntext NULL DEFAULT (''),
	[book_file] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[sysid] bigint NULL DEFAULT (0),
	[money] bigint NULL DEFAULT (0),
	[book_down] bigint NULL DEFAULT (0),
	[isCheck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[MakerID] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[book_director] ntext NULL DEFAULT (''),
	[book_city] ntext NULL DEFAULT (''),
	[book_year] ntext NULL DEFAULT (''),
	[book_lang] ntext NULL DEFAULT (''),
	[book_lable] nvarchar(4000) NULL DEFAULT (''),
	[book_score] decimal(18,2) NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_videore] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_wml] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[userid] bigint NULL DEFAULT (0),
	[book_classid] bigint NULL DEFAULT (0),
	[book_title] ntext NULL DEFAULT (''),
	[book_author] ntext NULL DEFAULT (''),
	[book_pub] ntext NULL DEFAULT (''),
	[book_content] ntext NULL DEFAULT (''),
	[book_content2] ntext NULL DEFAULT (''),
	[book_re] bigint NULL DEFAULT (0),
	[book_click] bigint NULL DEFAULT (0),
	[book_date] datetime NULL DEFAULT (getdate()),
	[sysid] bigint NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_yuehui] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[yh_title] nvarchar(4000) NULL DEFAULT (''),
	[yh_type] nvarchar(4000) NULL DEFAULT (''),
	[yh_city] nvarchar(4000) NULL DEFAULT (''),
	[yh_age] nvarchar(4000) NULL DEFAULT (''),
	[yh_sex] nvarchar(4000) NULL DEFAULT (''),
	[yh_people] int NULL DEFAULT (0),
	[yh_plan] nvarchar(4000) NULL DEFAULT (''),
	[yh_address] nvarchar(4000) NULL DEFAULT (''),
	[yh_time] nvarchar(4000) NULL DEFAULT (''),
	[yh_re] bigint NULL DEFAULT (0),
	[yh_click] bigint NULL DEFAULT (0),
	[yh_date] datetime NULL DEFAULT (getdate()),
	[yh_good] int NULL DEFAULT (0),
	[yh_top] int NULL DEFAULT (0),
	[ischeck] smallint NULL DEFAULT (0),
	[smalltype] bigint NULL DEFAULT (0),
	[makerid] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_yuehuiJoin] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[siteid] bigint NULL DEFAULT (0),
	[yuehuiid] bigint NULL DEFAULT (0),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[content] ntext NULL DEFAULT (''),
	[addtime] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [wap_yuehuire] (
	[id] bigint IDENTITY(1,1) NOT NULL,
	[devid] nvarchar(4000) NULL DEFAULT (''),
	[userid] bigint NULL DEFAULT (0),
	[nickname] nvarchar(4000) NULL DEFAULT (''),
	[classid] bigint NULL DEFAULT (0),
	[bookid] bigint NULL DEFAULT (0),
	[content] ntext NULL DEFAULT (''),
	[redate] datetime NULL DEFAULT (getdate()),
	[ischeck] bigint NULL DEFAULT (0),
	[HangBiaoShi] bigint NULL DEFAULT (0),
	PRIMARY KEY ([id])
)
GO

CREATE TABLE [XinZhang] (
	[ID] int IDENTITY(1,1) NOT NULL,
	[XinZhangMingChen] nvarchar(4000) NULL DEFAULT (''),
	[XinZhangTuPian] nvarchar(4000) NULL DEFAULT (''),
	[XinZhangJiaGe] bigint NULL DEFAULT (0),
	[ChuangJianShiJian] datetime NULL DEFAULT (getdate()),
	[siteid] bigint NULL DEFAULT (0),
	[ShiFouMoRen] bit NULL DEFAULT (0),
	[HangBiaoShi] int NULL DEFAULT (0),
	PRIMARY KEY ([ID])
)
GO

CREATE VIEW [wap_adlink_view] AS
SELECT a.*, c.classname
FROM [wap_adlink] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_album_view] AS
SELECT a.*, c.classname
FROM [wap_album] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_bbs_view] AS
SELECT a.*, c.classname
FROM [wap_bbs] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_book_view] AS
SELECT a.*, c.classname
FROM [wap_book] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_download_view] AS
SELECT a.*, c.classname,
	(SELECT MAX(t.ID) FROM [wap2_attachment] t WHERE t.book_id = a.id) AS attachementID
FROM [wap_download] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_gongqiu_view] AS
SELECT a.*, c.classname
FROM [wap_gongqiu] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_guessbook_view] AS
SELECT a.*, c.classname
FROM [wap_guessbook] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_link_view] AS
SELECT a.*, c.classname
FROM [wap_link] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_paimai_view] AS
SELECT a.*, c.classname
FROM [wap_paimai] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_picture_view] AS
SELECT a.*, c.classname
FROM [wap_picture] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_ring_view] AS
SELECT a.*, c.classname
FROM [wap_ring] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_shop_view] AS
SELECT a.*, c.classname
FROM [wap_shop] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_video_view] AS
SELECT a.*, c.classname
FROM [wap_video] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_wml_view] AS
SELECT a.*, c.classname
FROM [wap_wml] a LEFT JOIN [class] c ON a.book_classid = c.classid
GO

CREATE VIEW [wap_airplane_view] AS
SELECT a.*, c.classname
FROM [wap_airplane] a LEFT JOIN [class] c ON a.classid = c.classid
GO

CREATE VIEW [wap_hotel_view] AS
SELECT a.*, c.classname
FROM [wap_hotel] a LEFT JOIN [class] c ON a.classid = c.classid
GO

CREATE VIEW [wap_yuehui_view] AS
SELECT a.*, c.classname
FROM [wap_yuehui] a LEFT JOIN [class] c ON a.classid = c.classid
GO

CREATE VIEW [UserVO_View] AS
SELECT u.*,
	CASE WHEN u.endTime IS NULL OR u.endTime > getdate() THEN COALESCE(t.subclassName, '') ELSE '' END AS idname,
	CASE WHEN DATEDIFF(n, u.LastLoginTime, getdate()) < 20 THEN '1' ELSE '0' END AS isonline,
	DATEDIFF(d, getdate(), u.endTime) AS dtimes,
	CAST(0 AS bigint) AS TJCount
FROM [user] u LEFT JOIN [wap2_smallType] t ON t.id = u.SessionTimeout AND t.systype = 'card'
GO

CREATE VIEW [UserView] AS
SELECT * FROM [UserVO_View]
GO

CREATE VIEW [wap_bbsre_view] AS
SELECT r.*, u.sex, u.city, u.money, u.expR AS expr, u.headimg, u.idname, u.isonline
FROM [wap_bbsre] r LEFT JOIN [UserVO_View] u ON r.userid = u.userid
GO

CREATE VIEW [wap_rizhire_view] AS
SELECT r.*, u.sex, u.city, u.money, u.expR AS expr, u.headimg, u.idname, u.isonline
FROM [wap_rizhire] r LEFT JOIN [UserVO_View] u ON r.userid = u.userid
GO

CREATE VIEW [wap_rizhi_view] AS
SELECT r.*, c.classname, u.sex, u.city, u.money, u.expR AS expr, u.headimg, u.idname, u.isonline
FROM [wap_rizhi] r LEFT JOIN [class] c ON r.book_classid = c.classid LEFT JOIN [UserVO_View] u ON r.userid = u.userid
GO

CREATE VIEW [wap_message_view] AS
SELECT m.*, u.headimg
FROM [wap_message] m LEFT JOIN [user] u ON m.userid = u.userid
GO

CREATE VIEW [wap_room_view] AS
SELECT r.*, u.headimg
FROM [wap_room] r LEFT JOIN [user] u ON r.userid = u.userid
GO

CREATE VIEW [wap_friends_view] AS
SELECT f.*, u.headimg
FROM [wap_friends] f LEFT JOIN [user] u ON f.frienduserid = u.userid
GO

CREATE VIEW [wap_bbs_MarkSix_win_view] AS
SELECT b.*, u.idname
FROM [wap_bbs_MarkSix_bet] b LEFT JOIN [UserVO_View] u ON b.userid = u.userid
WHERE b.GetMoney > 0
GO

CREATE VIEW [ClassSystypeView] AS
SELECT c.*, s.typename, s.typepath, s.type, s.remark, s.HangBiaoShi
FROM [class] c LEFT JOIN [systype] s ON c.typeid = s.typeid
GO

CREATE VIEW [systype_user_view] AS
SELECT a.*, b.username
FROM [systype] a INNER JOIN [user] b ON a.createuserid = b.userid
WHERE b.managerlvl = '00'
GO

CREATE VIEW [wap_MakeImg_From_Download] AS
SELECT d.id, c.userid AS siteid, d.book_classid, d.book_title, d.book_ext, d.book_size, d.book_file, d.book_imgTrue
FROM [wap_download] d LEFT JOIN [class] c ON d.book_classid = c.classid
GO
