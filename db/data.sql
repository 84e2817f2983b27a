-- The least data the program needs to start and be used: one site (1000) with its administrator,
-- one member, the ToolBox switches, the types and columns the admin pages list.
-- Loaded after schema.sql by the stand-in server (stubs/SqlServer); statements separated by GO.

SET IDENTITY_INSERT [user] ON
GO
INSERT INTO [user] ([userid], [siteid], [username], [nickname], [password], [managerlvl], [sex], [age], [money], [expR], [RMB], [myBankMoney], [moneyname], [sitemoneyname], [RegTime], [LastLoginTime], [LastLoginIP], [LoginTimes], [LockUser], [headimg], [remark], [sitename], [siteimg], [sitetype], [sitelistflag], [sitelist], [MaxPerPage_Default], [MaxPerPage_Content], [MaxFileSize], [SaveUpFilesPath], [UpFileType], [SessionTimeout], [sitespace], [myspace], [siteRight], [isCheck], [endTime], [myBankTime], [SidTimeOut], [version], [HangBiaoShi]) VALUES (1000, 1000, 'admin', 'admin', '7BBD73250516F069', '00', 1, 0, 10000, 1000, 100.0, 0, '金币', '金币', '2025-01-01 00:00:00', '2025-01-01 00:00:00', '127.0.0.1', 0, 0, '', '', '测试网站', '', 0, 0, 0, 10, 1000, 1024, 'UploadFiles', 'jpg|jpeg|gif|png|txt|zip|rar', 0, 100, 0, 0, 0, '2099-12-31 00:00:00', '2025-01-01 00:00:00', '', '0|0|0|0|0|100|0|0|0|0', 0)
GO
INSERT INTO [user] ([userid], [siteid], [username], [nickname], [password], [managerlvl], [sex], [age], [money], [expR], [RMB], [myBankMoney], [moneyname], [sitemoneyname], [RegTime], [LastLoginTime], [LastLoginIP], [LoginTimes], [LockUser], [headimg], [remark], [sitename], [siteimg], [sitetype], [sitelistflag], [sitelist], [MaxPerPage_Default], [MaxPerPage_Content], [MaxFileSize], [SaveUpFilesPath], [UpFileType], [SessionTimeout], [sitespace], [myspace], [siteRight], [isCheck], [endTime], [myBankTime], [SidTimeOut], [version], [HangBiaoShi]) VALUES (1001, 1000, 'member', 'member', '63833C79AA703646', '02', 1, 0, 100, 0, 0, 0, '金币', '金币', '2025-01-01 00:00:00', '2025-01-01 00:00:00', '127.0.0.1', 0, 0, '', '', '', '', 0, 0, 0, 10, 1000, 1024, '', '', 0, 0, 0, 0, 0, '2099-12-31 00:00:00', '2025-01-01 00:00:00', '', '', 0)
GO
SET IDENTITY_INSERT [user] OFF
GO

SET IDENTITY_INSERT [mideria] ON
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (1, '修改密码', 'Password.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (2, 'VIP抽奖设置', 'svip/admin.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (3, 'VIP身份设置', 'vip/admin.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (4, '帖子管理', 'bbs/Book_bbs.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (5, '回复词库', 'bbs/Book_bbsre.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (6, '重置ID', 'user/ResetID.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (7, '转移ID', 'user/TransferId.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (8, '执行SQL', 'ExecuteSQL/ExecuteSQL.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (9, '域名转发', 'ExecuteSQL/DomainForwarding.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (10, '小黑屋', 'user/LockUser.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (11, '文章管理', 'bbs/Book_Article.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (12, '注册任意ID', 'user/RegisterAnyID.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (13, '每日签到', 'user/qiandao.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (14, '上传头像', 'HeadImg/headImg.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (15, '开通VIP', 'vip/index.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (16, '删除会员', 'user/DeleteID.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (17, '恢复插件指向', 'Recovery/Recovery.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (18, 'VIP抽奖', 'svip/index.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (19, '金币赠送', 'user/Givemoney.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (20, '过期VIP重置', 'ExpiredVIP/Reset.aspx?siteid=', 1)
GO
INSERT INTO [mideria] ([id], [nameValue], [urlValue], [uidValue]) VALUES (21, '会员身份', 'user/Role.aspx?siteid=', 1)
GO
SET IDENTITY_INSERT [mideria] OFF
GO

INSERT INTO [mideria_admin] ([userid], [createTime]) VALUES (1000, '2025-01-01 00:00:00')
GO

SET IDENTITY_INSERT [wap2_smallType] ON
GO
INSERT INTO [wap2_smallType] ([id], [siteid], [subclassName], [maker], [rank], [systype], [jinBi], [jinYan], [RMB], [xian]) VALUES (1, 1000, 'VIP1#ff0000_10_10', 1000, 10, 'card', 1000, 100, 10, 1)
GO
INSERT INTO [wap2_smallType] ([id], [siteid], [subclassName], [maker], [rank], [systype], [jinBi], [jinYan], [RMB], [xian]) VALUES (2, 1000, 'VIP2#0000ff_20_20', 1000, 20, 'card', 2000, 200, 20, 1)
GO
SET IDENTITY_INSERT [wap2_smallType] OFF
GO

INSERT INTO [mideria_svip] ([svipId], [vip], [num], [createTime]) VALUES (1000, 1, 3, '2025-01-01 00:00:00')
GO
INSERT INTO [mideria_svip] ([svipId], [vip], [num], [createTime]) VALUES (1000, 2, 5, '2025-01-01 00:00:00')
GO

INSERT INTO [mideria_svip_prize] ([prizeId], [minPrizes], [maxPrizes], [createTime]) VALUES (1, 1, 100, '2025-01-01 00:00:00')
GO
INSERT INTO [mideria_svip_prize] ([prizeId], [minPrizes], [maxPrizes], [createTime]) VALUES (2, 1, 50, '2025-01-01 00:00:00')
GO

INSERT INTO [mideria_reply_words] ([replyValue], [openValue]) VALUES ('支持一下', '1')
GO
INSERT INTO [mideria_reply_words] ([replyValue], [openValue]) VALUES ('谢谢分享', '1')
GO

SET IDENTITY_INSERT [sys_wap_all_type] ON
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (1, '默认', 'admin', 'PageModel00', '2025-01-01 00:00:00', 1)
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (42, '我的手写链接', 'admin', 'PageModel00', '2025-01-01 00:00:00', 2)
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (43, '我的模板', '1000', 'PageModel01', '2025-01-01 00:00:00', 1)
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (44, '默认', 'admin', 'ModelFunc', '2025-01-01 00:00:00', 1)
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (45, '默认', 'admin', 'ModelPage', '2025-01-01 00:00:00', 1)
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (46, '默认', 'admin', 'HTML5ModelPage', '2025-01-01 00:00:00', 1)
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (47, '默认', 'admin', 'HTML5ModelSite', '2025-01-01 00:00:00', 1)
GO
SET IDENTITY_INSERT [sys_wap_all_type] OFF
GO

SET IDENTITY_INSERT [systype] ON
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (4, '文章', 'article/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 1, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (7, '图片', 'picture/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 2, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (13, '下载', 'download/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 3, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (16, '论坛', 'bbs/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 4, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (25, '空栏目', 'null/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 5, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (49, '留言', 'guessbook/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 6, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (62, '链接', 'link/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 7, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (65, '搜索', 'search/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 8, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (80, '版本', 'version.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 9, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (98, '广告链接', 'adlink/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 10, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (104, '娱乐', 'fun/index.asp', 0, 0, '', 1000, '2025-01-01 00:00:00', 11, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (105, '家族', 'clan/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 12, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (106, '相册', 'album/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 13, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (107, '约会', 'yuehui/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 14, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (109, '农场', 'NongChang/index.asp', 0, 0, '', 1000, '2025-01-01 00:00:00', 15, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (110, '知道', 'zhidao/index.asp', 0, 0, '', 1000, '2025-01-01 00:00:00', 16, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (111, '勋章', 'XinZhang/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 17, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (112, '日志', 'rizhi/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 18, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (113, '成语', 'utility/chengyu/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 19, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (114, '手机号', 'utility/mobile/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 20, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (115, 'IP', 'utility/ip/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 21, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (116, '身份证', 'utility/id/index.asp', 0, 0, '', 1000, '2025-01-01 00:00:00', 22, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (117, '视频', 'video/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 23, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (118, '铃声', 'ring/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 24, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (119, '电话', 'utility/phone/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 25, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (120, '邮编', 'utility/post/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 26, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (121, '聊天室', 'chat/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 27, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (122, '商城', 'shop/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 28, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (123, '百科', 'utility/baike/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 29, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (124, '天气', 'utility/weather/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 30, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (125, '拍卖', 'paimai/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 31, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (126, '酒店', 'hotel/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 32, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (127, '机票', 'airplane/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 33, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (128, 'WML', 'wml/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 34, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (129, '名片', 'card/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 35, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (130, '栏目', 'class/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 36, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (131, '统计', 'visiteCount/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 37, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (132, '供求', 'gongqiu/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 38, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (133, '汽车', 'Utility/qiche/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 39, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (134, '房子', 'Utility/fangzi/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 40, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (136, '体重', 'Utility/tiZhong/index.asp', 0, 0, '', 1000, '2025-01-01 00:00:00', 41, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (137, '广播', 'guangbo/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 42, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (138, '账户', 'myaccount/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 43, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (139, '游戏', 'games/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 44, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (140, '小说', 'novel/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 45, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (141, '挖宝', 'wabao/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 46, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (142, '签到', 'Signin/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 47, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (143, '表单', 'FormEdit/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 48, 0)
GO
INSERT INTO [systype] ([typeid], [typename], [typepath], [type], [version], [remark], [createuserid], [createdate], [rank], [HangBiaoShi]) VALUES (144, '活动', 'action/index.aspx', 0, 0, '', 1000, '2025-01-01 00:00:00', 49, 0)
GO
SET IDENTITY_INSERT [systype] OFF
GO

SET IDENTITY_INSERT [class] ON
GO
INSERT INTO [class] ([classid], [childid], [userid], [classname], [typeid], [position], [smallimg], [siteimg], [sitelist], [siterowremark], [sitedowntip], [hits], [articlenum], [adminusername], [introduce], [rank], [creatdate], [ismodel], [ishidden], [password], [needMoney], [subMoney], [allowUser], [topicID], [bbsFace], [bbsType], [total]) VALUES (1, 0, 1000, '论坛', 16, '', '', '', 0, '', '', 0, 0, '', '', 1, '2025-01-01 00:00:00', 0, 0, '', '', '', '', '', '', '', 0)
GO
INSERT INTO [class] ([classid], [childid], [userid], [classname], [typeid], [position], [smallimg], [siteimg], [sitelist], [siterowremark], [sitedowntip], [hits], [articlenum], [adminusername], [introduce], [rank], [creatdate], [ismodel], [ishidden], [password], [needMoney], [subMoney], [allowUser], [topicID], [bbsFace], [bbsType], [total]) VALUES (2, 0, 1000, '文章', 4, '', '', '', 0, '', '', 0, 0, '', '', 2, '2025-01-01 00:00:00', 0, 0, '', '', '', '', '', '', '', 0)
GO
SET IDENTITY_INSERT [class] OFF
GO

SET IDENTITY_INSERT [DomainName] ON
GO
INSERT INTO [DomainName] ([ID], [domain], [realpath], [length], [isJump], [filter], [title], [siteimg], [sitebanner], [email], [tel], [copyright], [siteid], [sitespace], [isUseDNS], [siteDates], [isCheck], [isclose], [remark], [infolock], [infoclose], [infodomainname]) VALUES (1, '127.0.0.1', '/wapindex.aspx?siteid=1000', 0, 0, '', '1000', '2025-01-01 00:00:00', '', '', '', '', 1000, 100, 0, 0, 1, 0, '', '', '', '')
GO
SET IDENTITY_INSERT [DomainName] OFF
GO

-- ToolBox member and system tools (issue 6)

-- ToolBox VIP, SVIP and forum tools (issue 6)
SET IDENTITY_INSERT [wap_bbs] ON
GO
INSERT INTO [wap_bbs] ([id], [userid], [book_classid], [book_title], [book_author], [book_pub], [book_content], [book_re], [book_click], [book_date], [reDate], [suport], [islock], [ischeck], [whylock]) VALUES (1, 1000, 1, '欢迎来到论坛', 'admin', '1000', '论坛第一帖', 0, 0, '2025-01-01 00:00:00', '2025-01-01 00:00:00', 0, 0, 0, '')
GO
INSERT INTO [wap_bbs] ([id], [userid], [book_classid], [book_title], [book_author], [book_pub], [book_content], [book_re], [book_click], [book_date], [reDate], [suport], [islock], [ischeck], [whylock]) VALUES (2, 1000, 1, '版规', 'admin', '1000', '发帖请遵守版规', 0, 0, '2025-01-01 00:00:00', '2025-01-01 00:00:00', 0, 0, 0, '')
GO
SET IDENTITY_INSERT [wap_bbs] OFF
GO
SET IDENTITY_INSERT [wap_book] ON
GO
INSERT INTO [wap_book] ([id], [userid], [book_classid], [book_title], [book_author], [book_pub], [book_content], [ischeck], [book_re], [book_click], [book_date]) VALUES (1, 1000, 2, '网站公告', 'admin', '1000', '欢迎访问本站', 0, 0, 0, '2025-01-01 00:00:00')
GO
SET IDENTITY_INSERT [wap_book] OFF
GO

-- Page models (issue 7)
-- A site manager (level 01) of site 1000: manager / manager123; one system template in group 1.
SET IDENTITY_INSERT [user] ON
GO
INSERT INTO [user] ([userid], [siteid], [username], [nickname], [password], [managerlvl], [sex], [age], [money], [expR], [RMB], [myBankMoney], [moneyname], [sitemoneyname], [RegTime], [LastLoginTime], [LastLoginIP], [LoginTimes], [LockUser], [headimg], [remark], [sitename], [siteimg], [sitetype], [sitelistflag], [sitelist], [MaxPerPage_Default], [MaxPerPage_Content], [MaxFileSize], [SaveUpFilesPath], [UpFileType], [SessionTimeout], [sitespace], [myspace], [siteRight], [isCheck], [endTime], [myBankTime], [SidTimeOut], [version], [HangBiaoShi]) VALUES (1002, 1000, 'manager', 'manager', 'EFBA7A4B5DFA8917', '01', 1, 0, 100, 0, 0, 0, '金币', '金币', '2025-01-01 00:00:00', '2025-01-01 00:00:00', '127.0.0.1', 0, 0, '', '', '', '', 0, 0, 0, 10, 1000, 1024, '', '', 0, 0, 0, 0, 0, '2099-12-31 00:00:00', '2025-01-01 00:00:00', '', '', 0)
GO
SET IDENTITY_INSERT [user] OFF
GO
INSERT INTO [wap_PageModel] ([siteid], [typeid], [pageName], [HTMLCode], [part], [ver], [keyclassid], [keyfunction], [rank], [ishidden], [images], [makeid], [addtime], [issystem]) VALUES (1000, 1, '默认底部', '<div class="footer">[sitename]</div>', '3', 'v3', '', '', 1, 1, '', 1000, '2025-01-01 00:00:00', 1)
GO

-- WEB pages (issue 8)
SET IDENTITY_INSERT [class] ON
GO
INSERT INTO [class] ([classid], [childid], [userid], [classname], [typeid], [position], [smallimg], [siteimg], [sitelist], [siterowremark], [sitedowntip], [hits], [articlenum], [adminusername], [introduce], [rank], [creatdate], [ismodel], [ishidden], [password], [needMoney], [subMoney], [allowUser], [topicID], [bbsFace], [bbsType], [total]) VALUES (801, 0, 1000, '新闻', 4, '', '', '', 0, '', '', 0, 0, '', '', 3, '2025-01-01 00:00:00', 0, 0, '', '', '', '', '', '', '', 0)
GO
INSERT INTO [class] ([classid], [childid], [userid], [classname], [typeid], [position], [smallimg], [siteimg], [sitelist], [siterowremark], [sitedowntip], [hits], [articlenum], [adminusername], [introduce], [rank], [creatdate], [ismodel], [ishidden], [password], [needMoney], [subMoney], [allowUser], [topicID], [bbsFace], [bbsType], [total]) VALUES (802, 0, 1000, '公告', 4, '', '', '', 0, '', '', 0, 0, '', '', 4, '2025-01-01 00:00:00', 0, 0, '', '', '', '', '', '', '', 0)
GO
SET IDENTITY_INSERT [class] OFF
GO
SET IDENTITY_INSERT [sys_wap_all_type] ON
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (81, '常用模块', 'admin', 'ModelFunc', '2025-01-01 00:00:00', 2)
GO
INSERT INTO [sys_wap_all_type] ([typeid], [typename], [creater], [systype], [addtime], [rank]) VALUES (82, '常用模板', 'admin', 'ModelPage', '2025-01-01 00:00:00', 2)
GO
SET IDENTITY_INSERT [sys_wap_all_type] OFF
GO

-- HTML5 pages (issue 9)
SET IDENTITY_INSERT [class] ON
GO
INSERT INTO [class] ([classid], [childid], [userid], [classname], [typeid], [rank], [creatdate]) VALUES (901, 0, 1000, '新闻', 4, 3, '2025-01-01 00:00:00')
GO
SET IDENTITY_INSERT [class] OFF
GO
SET IDENTITY_INSERT [wap_book] ON
GO
INSERT INTO [wap_book] ([id], [userid], [book_classid], [book_title], [book_content], [book_file], [book_fileINFO]) VALUES (901, 1000, 901, '开业公告', '本店今日开业。', 'upload/901.jpg|', '开业|')
GO
SET IDENTITY_INSERT [wap_book] OFF
GO

-- Image handler, UBB filter, page layout (issue 10)
SET IDENTITY_INSERT [Form_List] ON
GO
INSERT INTO [Form_List] ([id], [siteid], [ischeck], [book_title], [book_content], [book_type], [book_submit], [submitName], [toMobile]) VALUES (1, 1000, 0, '报名表', '请填写', '0', 0, '提交报名', '[1]')
GO
INSERT INTO [Form_List] ([id], [siteid], [ischeck], [book_title], [book_content], [book_type], [book_submit], [submitName], [toMobile]) VALUES (2, 1000, 0, '投票', '', '1', 4, '投票', '')
GO
INSERT INTO [Form_List] ([id], [siteid], [ischeck], [book_title], [book_content], [book_type], [book_submit], [submitName], [toMobile]) VALUES (3, 1000, 1, '待审表单', '', '0', 0, '提交', '')
GO
SET IDENTITY_INSERT [Form_List] OFF
GO
SET IDENTITY_INSERT [Form_List_Detail] ON
GO
INSERT INTO [Form_List_Detail] ([id], [siteid], [formid], [formName], [formText], [formType], [formLenth], [formNeed], [VoteCount]) VALUES (1, 1000, 1, '姓名', '', 0, 20, 0, 0)
GO
INSERT INTO [Form_List_Detail] ([id], [siteid], [formid], [formName], [formText], [formType], [formLenth], [formNeed], [VoteCount]) VALUES (2, 1000, 1, '手机', '', 0, 11, 0, 0)
GO
INSERT INTO [Form_List_Detail] ([id], [siteid], [formid], [formName], [formText], [formType], [formLenth], [formNeed], [VoteCount]) VALUES (3, 1000, 1, '组别', '甲;乙', 2, 0, 1, 0)
GO
INSERT INTO [Form_List_Detail] ([id], [siteid], [formid], [formName], [formText], [formType], [formLenth], [formNeed], [VoteCount]) VALUES (4, 1000, 2, '赞成', '', 0, 0, 0, 3)
GO
INSERT INTO [Form_List_Detail] ([id], [siteid], [formid], [formName], [formText], [formType], [formLenth], [formNeed], [VoteCount]) VALUES (5, 1000, 2, '反对', '', 0, 0, 0, 1)
GO
SET IDENTITY_INSERT [Form_List_Detail] OFF
GO
