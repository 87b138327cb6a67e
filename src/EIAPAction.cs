/// <summary>
/// IAP buy action. Used in from where invoke in app purchase interface. and decided what to do when buy was success.
/// </summary>
public enum EIAPAction
{
	/// <summary>
	/// Nothing is 0. RebornPackage restarts numbering at 1, so SprintPackage to DragonPackage reuse
	/// the values 2 to 14 of ShieldPackage to TeacherPackage; such pairs compare equal and cannot
	/// both be switch case labels.
	/// </summary>
	Nothing,

    //寒冰净世
    ShieldPackage = 2,

    //玩转护盾
    ChocolatePackage,

    //新手大礼包
    SmallDiamond,

    //翡翠大礼包，精品金币大礼包
    BigDiamond,											
    
    //荆都高级大礼包，至尊钻石大礼包
    SuperDiamond,										
    
    //荆都高级大礼包，至尊钻石大礼包
    FullLevel,
    
    //雷动九重天
    GGPackage,

    //隐形的翅膀
    MonkeyPackage,

    //终极狂暴
    PetPackage,

    //暴走萝莉
    SuperManPackage,

    //新手进阶, 飞飞进阶
    FeiFeiPackage,

    //浪迹之城
    StupidPackage,

    //一起星球, 俊杰进阶
    TeacherPackage,

    //变身实例化后直接调用这三个方法奖励
    
    //狂暴轻蔑体验版
    RebornPackage = 1,

    // 冲刺体验
	SprintPackage,

    // 超能体验
	EnergyPackage,

    // 小金币礼包
	GoldSmallPackage,

    // 大金币礼包
	GoldBigPackage,

    // 小钻石礼包
	DiamondSmall,

    // 中钻石礼包
	DiamondMiddle,

    // 大钻石礼包
	DiamondBig,

    // 美余妹妹
	RoleEDPackage,

    // 九尾妖狐
	RoleJBNPackage,

    // 火凤凰
	RoleJYDPackage,

    // 道具礼包
	PropPackage,

    // 无尽后宫
	FinishPackage,

    // 至尊奔跑全额购买
	DragonPackage,

    // 新手礼包
    NewPackage,

    // 限时礼包
    LimitTimePackage,

    // 搞基套餐
    PPPPackage,
}
