using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public partial class TalkBoxGroupScript : MonoBehaviour {
	public void ReadButtonCheck(string _readNumber){

//店面对话
		if (_readNumber == "ShopGuest-1-1"){
			readNumber = "";
			isShow = false;
		}
		if (_readNumber == "ShopGuest-1-2"){
			readNumber = "";
			isShow = false;
		}

		//draw
		if (_readNumber == "ShopGuest-1-3"){
			readNumber = "ShopGuest-1-3_1";
			TextHaveImage();
			ShopGuest_1_3_1();
		}
		if (_readNumber == "ShopGuest-1-3_1"){
			readNumber = "ShopGuest-1-3_2";
			TextHaveImage();
			ShopGuest_1_3_2();
		}
		if (_readNumber == "ShopGuest-1-3_2"){
			readNumber = "";
			isShow = false;
		}






//特殊文字----------------------------------------------------------
//还原---------关卡
        if (_readNumber == "Text1-5-S1"){
			readNumber = "";
			isShow = false;
		}
        //公主兼弓箭手
        if (_readNumber == "Text1-5-M2"){
			readNumber = "Text1-5-M3";
			TextHaveImage();
			Text1_5_M3();
		}
        if (_readNumber == "Text1-5-M3"){
			readNumber = "Text1-5-M4";
			TextHaveImage();
			Text1_5_M4();
		}
        if (_readNumber == "Text1-5-M4"){
			readNumber = "Text1-5-M5";
			TextHaveImage();
			Text1_5_M5();
		}
        if (_readNumber == "Text1-5-M5"){
			readNumber = "";
			isShow = false;
		}

//魔龙诅咒
        if (_readNumber == "Text1-5-N1"){
			readNumber = "Text1-5-N2";
			TextHaveImage();
			Text1_5_N2();
		}
        if (_readNumber == "Text1-5-N2"){
			readNumber = "";
			isShow = false;
		}

//先锋攻略
        if (_readNumber == "Text1-5-B1"){
			readNumber = "Text1-5-B2";
                TextHaveImage();
			    Text1_5_B2();
		}
        if (_readNumber == "Text1-5-B2"){
			readNumber = "Text1-5-B3";
            TextHaveImage();
            Text1_5_B3();
		}
        if (_readNumber == "Text1-5-B3"){
			readNumber = "Text1-5-B4";
            		TextHaveImage();
			    Text1_5_B4();
		}
        if (_readNumber == "Text1-5-B4"){
			readNumber = "";
			isShow = false;
		}

        //原创演示
        if (_readNumber == "Text1-5-Demo1"){
			readNumber = "Text1-5-Demo2";
            TextHaveImage();
			    Text1_5_Demo2();
		}
        if (_readNumber == "Text1-5-Demo2"){
			readNumber = "Text1-5-Demo3";
            TextHaveImage();
			    Text1_5_Demo3();
		}
        if (_readNumber == "Text1-5-Demo3"){
			readNumber = "Text1-5-Demo4";
            TextHaveImage();
			    Text1_5_Demo4();
                targetObj[2].GetComponent<NPCGroundX1_5Script>().Step2();
		}
        if (_readNumber == "Text1-5-Demo4"){
			readNumber = "";
			isShow = false;
			targetObj[2].GetComponent<NPCGroundX1_5Script>().Step3();
		}
        if (_readNumber == "Text1-5-Demo5"){
			readNumber = "Text1-5-Demo6";
                TextHaveImage();
			    Text1_5_Demo6();
			targetObj[2].GetComponent<NPCGroundX1_5Script>().Step5();
		}
        if (_readNumber == "Text1-5-Demo6"){
			readNumber = "Text1-5-Demo7";
                TextHaveImage();
			    Text1_5_Demo7();
		}
        if (_readNumber == "Text1-5-Demo7"){
			readNumber = "Text1-5-Demo8";
                TextHaveImage();
			    Text1_5_Demo8();
		}
        if (_readNumber == "Text1-5-Demo8"){
			readNumber = "Text1-5-Demo9";
                TextHaveImage();
			    Text1_5_Demo9();
                targetObj[2].GetComponent<NPCGroundX1_5Script>().Step6();
		}
        if (_readNumber == "Text1-5-Demo9"){
			readNumber = "Text1-5-Demo10";
                TextHaveImage();
			    Text1_5_Demo10();
		}
        if (_readNumber == "Text1-5-Demo10"){
            targetObj[2].GetComponent<NPCGroundX1_5Script>().Step7();
			readNumber = "";
			isShow = false;
            targetObj[3].active = false;
		}


        //研究院
        if (_readNumber == "Text1-5-P2_1A"){
			readNumber = "Text1-5-P2_2A";
                TextHaveImage();
			    Text1_5_P2_2A();
		}
        if (_readNumber == "Text1-5-P2_2A"){
            targetObj[0].transform.position = new Vector3(targetObj[0].transform.position.x,targetObj[0].transform.position.y,0f);
            targetObj[1].transform.position = new Vector3(targetObj[1].transform.position.x,targetObj[1].transform.position.y,-1000f);
			readNumber = "";
			isShow = false;
		}
        if (_readNumber == "Text1-5-P3_1A"){
			readNumber = "Text1-5-P3_2A";
                TextHaveImage();
			    Text1_5_P3_2A();
		}
        if (_readNumber == "Text1-5-P3_2A"){
			readNumber = "Text1-5-P3_3A";
                TextHaveImage();
			    Text1_5_P3_3A();
		}
        if (_readNumber == "Text1-5-P3_3A"){
			readNumber = "Text1-5-P3_4A";
                TextHaveImage();
			    Text1_5_P3_4A();
		}
        if (_readNumber == "Text1-5-P3_4A"){
			readNumber = "";
			isShow = false;
		}
















//剧本-----------------------------------------------------------------
        if (_readNumber == "CityStory1-1-1"){
			readNumber = "CityStory1-1-2";
                      TextHaveImage();
			    CityStory1_1_2();
		}
        if (_readNumber == "CityStory1-1-2"){
			readNumber = "CityStory1-1-3";
                TextHaveImage();
			    CityStory1_1_3();
		}
        if (_readNumber == "CityStory1-1-3"){
			readNumber = "";
			isShow = false;
            targetObj[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = true;  
            targetObj[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;  
		}












//彩蛋City
        if (_readNumber == "CityStory1-2-1"){
			readNumber = "";
			isShow = false;
            targetObj[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = true;  
            targetObj[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;  
		}














//1-3-City
        if (_readNumber == "CityStory1-3-1"){
			readNumber = "CityStory1-3-2";
                      TextHaveImage();
			    CityStory1_3_2();
		}
        if (_readNumber == "CityStory1-3-2"){
			readNumber = "CityStory1-3-3";
                TextHaveImage();
			    CityStory1_3_3();
		}
        if (_readNumber == "CityStory1-3-3"){
			readNumber = "CityStory1-3-4";
                TextHaveImage();
			    CityStory1_3_4();
		}
        if (_readNumber == "CityStory1-3-4"){
			readNumber = "CityStory1-3-5";
                TextHaveImage();
			    CityStory1_3_5();
		}
        if (_readNumber == "CityStory1-3-5"){
			readNumber = "CityStory1-3-6";
                TextHaveImage();
			    CityStory1_3_6();
		}
        if (_readNumber == "CityStory1-3-6"){
			readNumber = "";
			isShow = false;
            targetObj[1].GetComponent<StageCity1_1StoryScript>().StoryCheck3Part1();
		}
        //Part2
        if (_readNumber == "CityStory1-3x-1"){
			readNumber = "CityStory1-3x-2";
                      TextHaveImage();
			    CityStory1_3x_2();
		}
        if (_readNumber == "CityStory1-3x-2"){
			readNumber = "CityStory1-3x-3";
                TextHaveImage();
			    CityStory1_3x_3();
		}
        if (_readNumber == "CityStory1-3x-3"){
			readNumber = "CityStory1-3x-4";
                TextHaveImage();
			    CityStory1_3x_4();
            targetObj[1].GetComponent<StageCity1_1StoryScript>().StoryCheck3Part2();
		}
        if (_readNumber == "CityStory1-3x-4"){
			readNumber = "";
			isShow = false;
            targetObj[0].GetComponent<Nell_Script>().isCanCtrlJumpSys = true;  
            targetObj[0].GetComponent<Nell_Script>().isCanCtrlMoveSys = true; 
            targetObj[1].GetComponent<StageCity1_1StoryScript>().StoryCheck3Part3(); 
		}


//城市展示
//3T
        if (_readNumber == "City3T-1-1"){
			readNumber = "City3T-1-2";
                      TextHaveImage();
			    City3T_1_2();
		}
        if (_readNumber == "City3T-1-2"){
			readNumber = "City3T-1-3";
                TextHaveImage();
			    City3T_1_3();
		}
        if (_readNumber == "City3T-1-3"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimationTest1>().ActionJump();		
		}

//2
//2-1
        if (_readNumber == "City2-1-1"){
			readNumber = "City2-1-2";
                      TextHaveImage();
			    City2_1_2();
		}
        if (_readNumber == "City2-1-2"){
			readNumber = "City2-1-3";
                TextHaveImage();
			    City2_1_3();
		}
        if (_readNumber == "City2-1-3"){
			readNumber = "City2-1-4";
                TextHaveImage();
			    City2_1_4();
		}
        if (_readNumber == "City2-1-4"){
			readNumber = "City2-1-5";
                TextHaveImage();
			    City2_1_5();
		}
        if (_readNumber == "City2-1-5"){
			readNumber = "City2-1-6";
                TextHaveImage();
			    City2_1_6();
		}
        if (_readNumber == "City2-1-6"){
			readNumber = "City2-1-7";
                      TextHaveImage();
			    City2_1_7();
		}
        if (_readNumber == "City2-1-7"){
			readNumber = "City2-1-8";
                TextHaveImage();
			    City2_1_8();
		}
        if (_readNumber == "City2-1-8"){
			readNumber = "City2-1-9";
                TextHaveImage();
			    City2_1_9();
		}
        if (_readNumber == "City2-1-9"){
			readNumber = "City2-1-10";
                TextHaveImage();
			    City2_1_10();
		}
        if (_readNumber == "City2-1-10"){
			readNumber = "City2-1-11";
                TextHaveImage();
			    City2_1_11();
		}

        if (_readNumber == "City2-1-11"){
			readNumber = "City2-1-12";
                      TextHaveImage();
			    City2_1_12();
		}
        if (_readNumber == "City2-1-12"){
			readNumber = "City2-1-13";
                TextHaveImage();
			    City2_1_13();
		}
        if (_readNumber == "City2-1-13"){
			readNumber = "City2-1-14";
                TextHaveImage();
			    City2_1_14();
		}
        if (_readNumber == "City2-1-14"){
			readNumber = "City2-1-15";
                TextHaveImage();
			    City2_1_15();
		}
        if (_readNumber == "City2-1-15"){
			readNumber = "City2-1-16";
                TextHaveImage();
			    City2_1_16();
		}
        if (_readNumber == "City2-1-16"){
			readNumber = "City2-1-17";
                      TextHaveImage();
			    City2_1_17();
		}
        if (_readNumber == "City2-1-17"){
			readNumber = "City2-1-18";
                TextHaveImage();
			    City2_1_18();
		}
        if (_readNumber == "City2-1-18"){
			readNumber = "City2-1-19";
                TextHaveImage();
			    City2_1_19();
		}
        if (_readNumber == "City2-1-19"){
			readNumber = "City2-1-20";
                TextHaveImage();
			    City2_1_20();
		}

        if (_readNumber == "City2-1-20"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation2>().ActionJump();		
		}


//1
        if (_readNumber == "City1-1-1"){
			readNumber = "City1-1-2";
                      TextHaveImage();
			    City1_1_2();
		}
        if (_readNumber == "City1-1-2"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action4();		
		}

         if (_readNumber == "City1-1-5"){
			readNumber = "City1-1-6";
                TextHaveImage();
			    City1_1_6();
		}
        if (_readNumber == "City1-1-6"){
			readNumber = "City1-1-7";
                TextHaveImage();
			    City1_1_7();
		}
        if (_readNumber == "City1-1-7"){
			readNumber = "City1-1-8";
                TextHaveImage();
			    City1_1_8();
		}
        if (_readNumber == "City1-1-8"){
			readNumber = "City1-1-9";
                TextHaveImage();
			    City1_1_9();
		}
        if (_readNumber == "City1-1-9"){
			readNumber = "City1-1-10";
                TextHaveImage();
			    City1_1_10();
		}
        if (_readNumber == "City1-1-10"){
			readNumber = "City1-1-11";
                TextHaveImage();
			    City1_1_11();
		}

        if (_readNumber == "City1-1-11"){
			readNumber = "City1-1-12";
                      TextHaveImage();
			    City1_1_12();
		}
        if (_readNumber == "City1-1-12"){
			readNumber = "City1-1-13";
                TextHaveImage();
			    City1_1_13();
		}
        if (_readNumber == "City1-1-13"){
			readNumber = "City1-1-14";
                TextHaveImage();
			    City1_1_14();
		}
        if (_readNumber == "City1-1-14"){
			readNumber = "City1-1-15";
                TextHaveImage();
			    City1_1_15();
		}
        if (_readNumber == "City1-1-15"){
			readNumber = "City1-1-16";
                TextHaveImage();
			    City1_1_16();
		}
        if (_readNumber == "City1-1-16"){
			readNumber = "City1-1-17";
                      TextHaveImage();
			    City1_1_17();
		}
        if (_readNumber == "City1-1-17"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action9();		
		}

        if (_readNumber == "City1-1-18"){
			readNumber = "City1-1-19";
                TextHaveImage();
			    City1_1_19();
		}
        if (_readNumber == "City1-1-19"){
			readNumber = "City1-1-20";
                TextHaveImage();
			    City1_1_20();
		}
        if (_readNumber == "City1-1-20"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action11();		
		}

        if (_readNumber == "City1-1-21"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action13();		
		}
        if (_readNumber == "City1-1-22"){
			readNumber = "City1-1-23";
                TextHaveImage();
			    City1_1_23();
		}
                if (_readNumber == "City1-1-23"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action16();		
		}

        if (_readNumber == "City1-1-24"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action18();		
		}
        if (_readNumber == "City1-1-25"){
			readNumber = "City1-1-26";
                TextHaveImage();
			    City1_1_26();
		}
        if (_readNumber == "City1-1-26"){
			readNumber = "City1-1-27";
                TextHaveImage();
			    City1_1_27();
		}
        if (_readNumber == "City1-1-27"){
			readNumber = "City1-1-28";
                TextHaveImage();
			    City1_1_28();
		}
        if (_readNumber == "City1-1-28"){
			readNumber = "City1-1-29";
                TextHaveImage();
			    City1_1_29();
		}
        if (_readNumber == "City1-1-29"){
			readNumber = "City1-1-30";
                TextHaveImage();
			    City1_1_30();
		}

        if (_readNumber == "City1-1-30"){
			readNumber = "City1-1-31";
                      TextHaveImage();
			    City1_1_31();
		}
        if (_readNumber == "City1-1-31"){
			readNumber = "City1-1-32";
                TextHaveImage();
			    City1_1_32();
		}
        if (_readNumber == "City1-1-32"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action20();		
		}

        if (_readNumber == "City1-1-33"){
			readNumber = "City1-1-34";
                TextHaveImage();
			    City1_1_34();
		}
                if (_readNumber == "City1-1-34"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<CitySceneAnimation1>().Action24();		
		}

        if (_readNumber == "City1-1-35"){
			readNumber = "City1-1-36";
                TextHaveImage();
			    City1_1_36();
		}
        if (_readNumber == "City1-1-36"){
			readNumber = "City1-1-37";
                TextHaveImage();
			    City1_1_37();
			targetObj[0].GetComponent<CitySceneAnimation1>().Action26();		
		}
        if (_readNumber == "City1-1-37"){
			readNumber = "City1-1-38";
                TextHaveImage();
			    City1_1_38();
			targetObj[0].GetComponent<CitySceneAnimation1>().Action28_5();		
		}
        if (_readNumber == "City1-1-38"){
			readNumber = "City1-1-39";
                TextHaveImage();
			    City1_1_39();
			targetObj[0].GetComponent<CitySceneAnimation1>().Action29();		
		}
        if (_readNumber == "City1-1-39"){
			readNumber = "City1-1-40";
                      TextHaveImage();
			    City1_1_40();
			targetObj[0].GetComponent<CitySceneAnimation1>().Action30();		
		}
//1Sand

        if (_readNumber == "Sand1-1-1"){
			readNumber = "Sand1-1-2";
                      TextHaveImage();
			    Sand1_1_2();
			targetObj[1].GetComponent<Animator>().Play("Duck");
		}
        if (_readNumber == "Sand1-1-2"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<SandSceneScript>().Action11();
		}

        if (_readNumber == "Sand1-1-3"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<SandSceneScript>().Action13();		
		}
        if (_readNumber == "Sand1-1-4"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<SandSceneScript>().Action17();		
		}
        if (_readNumber == "Sand1-1-5"){
			readNumber = "Sand1-1-6";
                      TextHaveImage();
			    Sand1_1_6();	
		}
        if (_readNumber == "Sand1-1-6"){
			readNumber = "Sand1-1-7";
                      TextHaveImage();
			    Sand1_1_7();	
		}
        if (_readNumber == "Sand1-1-7"){
			readNumber = "";
			isShow = false;
			targetObj[0].GetComponent<SandSceneScript>().Action23();		
		}

        if (_readNumber == "Sand1-1-8"){
			readNumber = "Sand1-1-9";
                      TextHaveImage();
			    Sand1_1_9();	
				targetObj[0].GetComponent<SandSceneScript>().Action35();
		}
        if (_readNumber == "Sand1-1-9"){
			readNumber = "Sand1-1-10";
                      TextHaveImage();
			    Sand1_1_10();	
				targetObj[0].GetComponent<SandSceneScript>().Action36();
		}
        if (_readNumber == "Sand1-1-10"){
			readNumber = "Sand1-1-11";
                      TextHaveImage();
			    Sand1_1_11();	
			targetObj[0].GetComponent<SandSceneScript>().Action37();
		}
        if (_readNumber == "Sand1-1-11"){
			readNumber = "Sand1-1-12";
                      TextHaveImage();
			    Sand1_1_12();	
		}
        if (_readNumber == "Sand1-1-12"){
			readNumber = "Sand1-1-13";
                      TextHaveImage();
			    Sand1_1_13();	
		}
        if (_readNumber == "Sand1-1-13"){
			readNumber = "Sand1-1-14";
                      TextHaveImage();
			    Sand1_1_14();	
				targetObj[0].GetComponent<SandSceneScript>().Action25();
				targetObj[0].GetComponent<SandSceneScript>().Action27();
		}
        if (_readNumber == "Sand1-1-14"){
			readNumber = "";
				isShow = false;
		}

		//Sand-2
		
        if (_readNumber == "Sand1-1-15"){
			readNumber = "Sand1-1-15x";
                      TextHaveImage();
			    Sand1_1_15x();	
		}
        if (_readNumber == "Sand1-1-15x"){
			readNumber = "Sand1-1-16";
                      TextHaveImage();
			    Sand1_1_16();	
			targetObj[0].GetComponent<SandSceneScript>().Action38();
		}
        if (_readNumber == "Sand1-1-16"){
			readNumber = "Sand1-1-17";
                      TextHaveImage();
			    Sand1_1_17();	
		}
        if (_readNumber == "Sand1-1-17"){
			readNumber = "Sand1-1-18";
                      TextHaveImage();
			    Sand1_1_18();	
		}
        if (_readNumber == "Sand1-1-18"){
			readNumber = "Sand1-1-19";
                      TextHaveImage();
			    Sand1_1_19();	
		}
        if (_readNumber == "Sand1-1-19"){
			readNumber = "Sand1-1-20";
                      TextHaveImage();
			    Sand1_1_20();	
		}
        if (_readNumber == "Sand1-1-20"){
			readNumber = "Sand1-1-21";
                      TextHaveImage();
			    Sand1_1_21();	
		}
        if (_readNumber == "Sand1-1-21"){
			readNumber = "Sand1-1-22";
                      TextHaveImage();
			    Sand1_1_22();	
			targetObj[0].GetComponent<SandSceneScript>().Action39();
		}
        if (_readNumber == "Sand1-1-22"){
			readNumber = "Sand1-1-23";
                      TextHaveImage();
			    Sand1_1_23();	
		}
        if (_readNumber == "Sand1-1-23"){
			readNumber = "Sand1-1-24";
                      TextHaveImage();
			    Sand1_1_24();	
		}
        if (_readNumber == "Sand1-1-24"){
			readNumber = "Sand1-1-25";
                      TextHaveImage();
			    Sand1_1_25();	
			targetObj[0].GetComponent<SandSceneScript>().Action38();
		}
        if (_readNumber == "Sand1-1-25"){
			readNumber = "Sand1-1-26";
                      TextHaveImage();
			    Sand1_1_26();	
		}
        if (_readNumber == "Sand1-1-26"){
			readNumber = "Sand1-1-27";
                      TextHaveImage();
			    Sand1_1_27();	
		}
        if (_readNumber == "Sand1-1-27"){
			readNumber = "Sand1-1-28";
                      TextHaveImage();
			    Sand1_1_28();	
			targetObj[0].GetComponent<SandSceneScript>().Action40();
		}
        if (_readNumber == "Sand1-1-28"){
			readNumber = "Sand1-1-29";
                      TextHaveImage();
			    Sand1_1_29();	
		}
        if (_readNumber == "Sand1-1-29"){
			readNumber = "Sand1-1-30";
                      TextHaveImage();
			    Sand1_1_30();	
			targetObj[0].GetComponent<SandSceneScript>().Action37();
		}
        if (_readNumber == "Sand1-1-30"){
			readNumber = "Sand1-1-31";
                      TextHaveImage();
			    Sand1_1_31();	
		}
        if (_readNumber == "Sand1-1-31"){
			readNumber = "Sand1-1-32";
                      TextHaveImage();
			    Sand1_1_32();	
		}
        if (_readNumber == "Sand1-1-32"){
			readNumber = "Sand1-1-33";
                      TextHaveImage();
			    Sand1_1_33();	
			targetObj[0].GetComponent<SandSceneScript>().Action41();
		}
        if (_readNumber == "Sand1-1-33"){
			readNumber = "Sand1-1-34";
                      TextHaveImage();
			    Sand1_1_34();	
				targetObj[0].GetComponent<SandSceneScript>().Action40();
		}
        if (_readNumber == "Sand1-1-34"){
			readNumber = "Sand1-1-35";
                      TextHaveImage();
			    Sand1_1_35();	
			targetObj[0].GetComponent<SandSceneScript>().Action37();
		}
        if (_readNumber == "Sand1-1-35"){
			readNumber = "Sand1-1-36";
                      TextHaveImage();
			    Sand1_1_36();	
		}
        if (_readNumber == "Sand1-1-36"){
			readNumber = "Sand1-1-37";
                      TextHaveImage();
			    Sand1_1_37();	
			targetObj[0].GetComponent<SandSceneScript>().Action42();
		}
        if (_readNumber == "Sand1-1-37"){
			readNumber = "Sand1-1-38";
                      TextHaveImage();
			    Sand1_1_38();	
				targetObj[0].GetComponent<SandSceneScript>().Action37();
		}
        if (_readNumber == "Sand1-1-38"){
			readNumber = "Sand1-1-39";
                      TextHaveImage();
			    Sand1_1_39();	
		}
        if (_readNumber == "Sand1-1-39"){
			readNumber = "Sand1-1-40";
                      TextHaveImage();
			    Sand1_1_40();	
			targetObj[0].GetComponent<SandSceneScript>().Action43();
		}
        if (_readNumber == "Sand1-1-40"){
			readNumber = "Sand1-1-41";
                      TextHaveImage();
			    Sand1_1_41();
			targetObj[0].GetComponent<SandSceneScript>().Action40();
		}
        if (_readNumber == "Sand1-1-41"){
			readNumber = "Sand1-1-42";
                      TextHaveImage();
			    Sand1_1_42();	
		}
        if (_readNumber == "Sand1-1-42"){
			readNumber = "Sand1-1-43";
                      TextHaveImage();
			    Sand1_1_43();	
			targetObj[0].GetComponent<SandSceneScript>().Action39();
		}
        if (_readNumber == "Sand1-1-43"){
			readNumber = "Sand1-1-45";
                      TextHaveImage();
			    Sand1_1_45();	
		}
        if (_readNumber == "Sand1-1-44"){
			readNumber = "Sand1-1-45";
                      TextHaveImage();
			    Sand1_1_45();	
		}
        if (_readNumber == "Sand1-1-45"){
			readNumber = "Sand1-1-46";
                      TextHaveImage();
			    Sand1_1_46();	
			targetObj[0].GetComponent<SandSceneScript>().Action37();
		}
        if (_readNumber == "Sand1-1-46"){
			readNumber = "Sand1-1-47";
                      TextHaveImage();
			    Sand1_1_47();	
		}
        if (_readNumber == "Sand1-1-47"){
			readNumber = "Sand1-1-48";
                      TextHaveImage();
			    Sand1_1_48();	
			targetObj[0].GetComponent<SandSceneScript>().Action40();
		}
        if (_readNumber == "Sand1-1-48"){
			readNumber = "Sand1-1-49";
                      TextHaveImage();
			    Sand1_1_49();	
			targetObj[0].GetComponent<SandSceneScript>().Action37();

		}
        if (_readNumber == "Sand1-1-49"){
			readNumber = "Sand1-1-50";
                      TextHaveImage();
			    Sand1_1_50();	
		}
        if (_readNumber == "Sand1-1-50"){
			readNumber = "Sand1-1-51";
                      TextHaveImage();
			    Sand1_1_51();	
			targetObj[0].GetComponent<SandSceneScript>().Action30();
		}
        if (_readNumber == "Sand1-1-51"){
			readNumber = "Sand1-1-52";
                      TextHaveImage();
			    Sand1_1_52();	
		}
        if (_readNumber == "Sand1-1-52"){
			readNumber = "";
				isShow = false;
		}


//店面City

        if (_readNumber == "Shop-1-A1"){
			readNumber = "";
					isShow = false;
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action2();
		}
        if (_readNumber == "Shop-1-A2"){
			readNumber = "";
					isShow = false;
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action5();
		}
        if (_readNumber == "Shop-1-A3"){
			readNumber = "Shop-1-A4";
                      TextHaveImage();
			    Shop_1_A4();	
		}
        if (_readNumber == "Shop-1-A4"){
			readNumber = "Shop-1-A5";
                      TextHaveImage();
			    Shop_1_A5();	
		}
        if (_readNumber == "Shop-1-A5"){
			readNumber = "Shop-1-A6";
                      TextHaveImage();
			    Shop_1_A6();	
		}
        if (_readNumber == "Shop-1-A6"){
			readNumber = "Shop-1-A7";
                      TextHaveImage();
			    Shop_1_A7();	
		}
        if (_readNumber == "Shop-1-A7"){
			readNumber = "";
					isShow = false;
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action7();	
		}

//

        if (_readNumber == "Shop-1-A8"){
			readNumber = "";
					isShow = false;
					targetObj[0].GetComponent<ShopScenesScripted1_1>().Action9();

		}
        if (_readNumber == "Shop-1-A9"){
			readNumber = "Shop-1-A10";
                      TextHaveImage();
			    Shop_1_A10();
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action11();	
		}
        if (_readNumber == "Shop-1-A10"){
			readNumber = "";
					isShow = false;
					targetObj[0].GetComponent<ShopScenesScripted1_1>().Action12();
		}

//
        if (_readNumber == "Shop-1-A11"){
			readNumber = "Shop-1-A12";
                      TextHaveImage();
			    Shop_1_A12();	
		}
        if (_readNumber == "Shop-1-A12"){
			readNumber = "Shop-1-A13";
                      TextHaveImage();
			    Shop_1_A13();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action14();
		}
        if (_readNumber == "Shop-1-A13"){
			readNumber = "Shop-1-A14";
                      TextHaveImage();
			    Shop_1_A14();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action15();

		}
        if (_readNumber == "Shop-1-A14"){
			readNumber = "Shop-1-A15";
                      TextHaveImage();
			    Shop_1_A15();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action14X();		
		}
        if (_readNumber == "Shop-1-A15"){
			readNumber = "Shop-1-A16";
                      TextHaveImage();
			    Shop_1_A16();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action16();
		}
        if (_readNumber == "Shop-1-A16"){
			readNumber = "";
					isShow = false;
						targetObj[0].GetComponent<ShopScenesScripted1_1>().Action17();
		}
//
        if (_readNumber == "Shop-1-A17"){
			readNumber = "Shop-1-A18";
                      TextHaveImage();
			    Shop_1_A18();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action14();
		}
        if (_readNumber == "Shop-1-A18"){
			readNumber = "Shop-1-A19";
                      TextHaveImage();
			    Shop_1_A19();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action19();
		}
        if (_readNumber == "Shop-1-A19"){
			readNumber = "Shop-1-A20";
                      TextHaveImage();
			    Shop_1_A20();	
		}
        if (_readNumber == "Shop-1-A20"){
			readNumber = "Shop-1-A21";
                      TextHaveImage();
			    Shop_1_A21();	
		}
        if (_readNumber == "Shop-1-A21"){
			readNumber = "Shop-1-A22";
                      TextHaveImage();
			    Shop_1_A22();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action16();
		}
        if (_readNumber == "Shop-1-A22"){
			readNumber = "Shop-1-A23";
                      TextHaveImage();
			    Shop_1_A23();	
		}
        if (_readNumber == "Shop-1-A23"){
			readNumber = "Shop-1-A24";
                      TextHaveImage();
			    Shop_1_A24();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action19();
		}
        if (_readNumber == "Shop-1-A24"){
			readNumber = "Shop-1-A25";
                      TextHaveImage();
			    Shop_1_A25();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action11();	
		}
        if (_readNumber == "Shop-1-A25"){
			readNumber = "Shop-1-A26";
                      TextHaveImage();
			    Shop_1_A26();	
				targetObj[0].GetComponent<ShopScenesScripted1_1>().Action19();	
		}
        if (_readNumber == "Shop-1-A26"){
			readNumber = "Shop-1-A27";
                      TextHaveImage();
			    Shop_1_A27();	
		}
        if (_readNumber == "Shop-1-A27"){
			readNumber = "Shop-1-A28";
                      TextHaveImage();
			    Shop_1_A28();	
		}
        if (_readNumber == "Shop-1-A28"){
			readNumber = "";
					isShow = false;
		targetObj[0].GetComponent<ShopScenesScripted1_1>().Action20();	
		}


//屋子一
        if (_readNumber == "Shop-1-B1"){
			readNumber = "Shop-1-B2";
                      TextHaveImage();
			    Shop_1_B2();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action4();
		}
        if (_readNumber == "Shop-1-B2"){
			readNumber = "Shop-1-B3";
                      TextHaveImage();
			    Shop_1_B3();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action7();
		}
        if (_readNumber == "Shop-1-B3"){
			readNumber = "Shop-1-B4";
                      TextHaveImage();
			    Shop_1_B4();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action8();
		}
        if (_readNumber == "Shop-1-B4"){
			readNumber = "Shop-1-B5";
                      TextHaveImage();
			    Shop_1_B5();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action9();
		}
        if (_readNumber == "Shop-1-B5"){
			readNumber = "Shop-1-B6";
                      TextHaveImage();
			    Shop_1_B6();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action10();

		}
        if (_readNumber == "Shop-1-B6"){
			readNumber = "Shop-1-B7";
                      TextHaveImage();
			    Shop_1_B7();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action15();
		}
        if (_readNumber == "Shop-1-B7"){
			readNumber = "";
					isShow = false;
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action11();
		}
//屋子二
        if (_readNumber == "Shop-1-B8"){
			readNumber = "Shop-1-B9";
                      TextHaveImage();
			    Shop_1_B9();
					targetObj[1].GetComponent<ShopScenesScripted1_2>().Action9();	
		}
        if (_readNumber == "Shop-1-B9"){
			readNumber = "Shop-1-B10";
                      TextHaveImage();
			    Shop_1_B10();	
				targetObj[1].GetComponent<ShopScenesScripted1_2>().Action11X();
		}
        if (_readNumber == "Shop-1-B10"){
			readNumber = "Shop-1-B11";
                      TextHaveImage();
			    Shop_1_B11();	
		}
//四人组合
        if (_readNumber == "Shop-1-B11"){
			readNumber = "Shop-1-B12";
                      TextHaveImage();
			    Shop_1_B12();	
		}
        if (_readNumber == "Shop-1-B12"){
			readNumber = "Shop-1-B13";
                      TextHaveImage();
			    Shop_1_B13();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action7();
		}
        if (_readNumber == "Shop-1-B13"){
			readNumber = "Shop-1-B14";
                      TextHaveImage();
			    Shop_1_B14();	
		}
        if (_readNumber == "Shop-1-B14"){
			readNumber = "Shop-1-B15";
                      TextHaveImage();
			    Shop_1_B15();	
				targetObj[1].GetComponent<ShopScenesScripted1_2>().Action15();
		}
        if (_readNumber == "Shop-1-B15"){
			readNumber = "Shop-1-B16";
                      TextHaveImage();
			    Shop_1_B16();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action8();
		}
        if (_readNumber == "Shop-1-B16"){
			readNumber = "Shop-1-B17";
                      TextHaveImage();
			    Shop_1_B17();	
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action16();
		}
        if (_readNumber == "Shop-1-B17"){
			readNumber = "Shop-1-B18";
                      TextHaveImage();
			    Shop_1_B18();	
		}
        if (_readNumber == "Shop-1-B18"){
			readNumber = "Shop-1-B19";
                      TextHaveImage();
			    Shop_1_B19();	
				targetObj[1].GetComponent<ShopScenesScripted1_2>().Action7();
		}
        if (_readNumber == "Shop-1-B19"){
			readNumber = "";
					isShow = false;
						typeSpeed = 0.25f;
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action23();
		}
//东方标站


        if (_readNumber == "Shop-1-B20"){
			readNumber = "Shop-1-B21";
                      TextHaveImage();
			    Shop_1_B21();	
				targetObj[1].GetComponent<ShopScenesScripted1_2>().Action17();
			targetObj[1].GetComponent<ShopScenesScripted1_2>().Action15();
			typeSpeed = 3f;
		}
        if (_readNumber == "Shop-1-B21"){
			readNumber = "";
					isShow = false;
					targetObj[1].GetComponent<ShopScenesScripted1_2>().Action18();
		}


//城与店间


        if (_readNumber == "Shop-1-C1"){
			readNumber = "Shop-1-C2";
                      TextHaveImage();
			    Shop_1_C2();	
		}
        if (_readNumber == "Shop-1-C2"){
			readNumber = "Shop-1-C3";
                      TextHaveImage();
			    Shop_1_C3();	
		}
        if (_readNumber == "Shop-1-C3"){
			readNumber = "Shop-1-C4";
                      TextHaveImage();
			    Shop_1_C4();	
			targetObj[2].GetComponent<ShopScenesScripted1_3>().Action3();
		}
        if (_readNumber == "Shop-1-C4"){
			readNumber = "Shop-1-C5";
                      TextHaveImage();
			    Shop_1_C5();	
		}
        if (_readNumber == "Shop-1-C5"){
			readNumber = "Shop-1-C6";
                      TextHaveImage();
			    Shop_1_C6();	
			targetObj[2].GetComponent<ShopScenesScripted1_3>().Action4();

		}
        if (_readNumber == "Shop-1-C6"){
			readNumber = "Shop-1-C7";
                      TextHaveImage();
			    Shop_1_C7();	
		}
        if (_readNumber == "Shop-1-C7"){
			readNumber = "Shop-1-C8";
                      TextHaveImage();
			    Shop_1_C8();	
			targetObj[2].GetComponent<ShopScenesScripted1_3>().Action5();
		}
        if (_readNumber == "Shop-1-C8"){
			readNumber = "Shop-1-C9";
                      TextHaveImage();
			    Shop_1_C9();	
		}
        if (_readNumber == "Shop-1-C9"){
			readNumber = "";
					isShow = false;
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action6();	
		}
//2
        if (_readNumber == "Shop-1-C10"){
			readNumber = "Shop-1-C11";
                      TextHaveImage();
			    Shop_1_C11();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRS();

		}
        if (_readNumber == "Shop-1-C11"){
			readNumber = "Shop-1-C12";
                      TextHaveImage();
			    Shop_1_C12();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C12"){
			readNumber = "Shop-1-C13";
                      TextHaveImage();
			    Shop_1_C13();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C13"){
			readNumber = "Shop-1-C14";
                      TextHaveImage();
			    Shop_1_C14();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();
		}
        if (_readNumber == "Shop-1-C14"){
			readNumber = "Shop-1-C15";
                      TextHaveImage();
			    Shop_1_C15();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C15"){
			readNumber = "Shop-1-C16";
                      TextHaveImage();
			    Shop_1_C16();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();
		}
        if (_readNumber == "Shop-1-C16"){
			readNumber = "Shop-1-C17";
                      TextHaveImage();
			    Shop_1_C17();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C17"){
			readNumber = "Shop-1-C18";
                      TextHaveImage();
			    Shop_1_C18();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C18"){
			readNumber = "Shop-1-C19";
                      TextHaveImage();
			    Shop_1_C19();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C19"){
			readNumber = "Shop-1-C20";
                      TextHaveImage();
			    Shop_1_C20();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C20"){
			readNumber = "Shop-1-C21";
                      TextHaveImage();
			    Shop_1_C21();	
			targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();

		}
        if (_readNumber == "Shop-1-C21"){
			readNumber = "Shop-1-C22";
                      TextHaveImage();
			    Shop_1_C22();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C22"){
			readNumber = "Shop-1-C23";
                      TextHaveImage();
			    Shop_1_C23();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action13();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C23"){
			readNumber = "Shop-1-C24";
                      TextHaveImage();
			    Shop_1_C24();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C24"){
			readNumber = "Shop-1-C25";
                      TextHaveImage();
			    Shop_1_C25();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C25"){
			readNumber = "Shop-1-C26";
                      TextHaveImage();
			    Shop_1_C26();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();

		}
        if (_readNumber == "Shop-1-C26"){
			readNumber = "Shop-1-C27";
                      TextHaveImage();
			    Shop_1_C27();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action12();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRadio();
		targetObj[2].GetComponent<ShopScenesScripted1_3>().ActionRE();


		}
        if (_readNumber == "Shop-1-C27"){
			readNumber = "";
					isShow = false;
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action14();
		}
//rxdx

        if (_readNumber == "Shop-1-C28"){
			readNumber = "Shop-1-C29";
                      TextHaveImage();
			    Shop_1_C29();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action16();

		}
        if (_readNumber == "Shop-1-C29"){
			readNumber = "Shop-1-C30";
                      TextHaveImage();
			    Shop_1_C30();	
		}
        if (_readNumber == "Shop-1-C30"){
			readNumber = "Shop-1-C31";
                      TextHaveImage();
			    Shop_1_C31();	
		}
        if (_readNumber == "Shop-1-C31"){
			readNumber = "Shop-1-C32";
                      TextHaveImage();
			    Shop_1_C32();	
		}
        if (_readNumber == "Shop-1-C32"){
			readNumber = "Shop-1-C33";
                      TextHaveImage();
			    Shop_1_C33();	
			targetObj[2].GetComponent<ShopScenesScripted1_3>().Action17();
		}
        if (_readNumber == "Shop-1-C33"){
			readNumber = "Shop-1-C34";
                      TextHaveImage();
			    Shop_1_C34();	
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action16();

		}
        if (_readNumber == "Shop-1-C34"){
			readNumber = "";
					isShow = false;
		targetObj[2].GetComponent<ShopScenesScripted1_3>().Action20();
		}









//客栈City
        if (_readNumber == "Shop-1-D2"){
			readNumber = "Shop-1-D3";
                      TextHaveImage();
			    Shop_1_D3();
				targetObj[3].GetComponent<ShopScenesScripted1_4>().Action6();
		}
        if (_readNumber == "Shop-1-D3"){
			readNumber = "Shop-1-D4";
                      TextHaveImage();
			    Shop_1_D4();
				targetObj[3].GetComponent<ShopScenesScripted1_4>().Action7();
		}
        if (_readNumber == "Shop-1-D4"){
			readNumber = "Shop-1-D5";
                      TextHaveImage();
			    Shop_1_D5();
				targetObj[3].GetComponent<ShopScenesScripted1_4>().Action8();
		}
        if (_readNumber == "Shop-1-D5"){
			readNumber = "Shop-1-D6";
                      TextHaveImage();
			    Shop_1_D6();
				targetObj[3].GetComponent<ShopScenesScripted1_4>().Action6();
		}
        if (_readNumber == "Shop-1-D6"){
			readNumber = "Shop-1-D7";
                      TextHaveImage();
			    Shop_1_D7();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action9();
		}
        if (_readNumber == "Shop-1-D7"){
			readNumber = "Shop-1-D8";
                      TextHaveImage();
			    Shop_1_D8();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action10();

		}
        if (_readNumber == "Shop-1-D8"){
			readNumber = "Shop-1-D9";
                      TextHaveImage();
			    Shop_1_D9();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action11();
		}
        if (_readNumber == "Shop-1-D9"){
			readNumber = "Shop-1-D10";
                      TextHaveImage();
			    Shop_1_D10();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action12();
		}
        if (_readNumber == "Shop-1-D10"){
			readNumber = "Shop-1-D11";
                      TextHaveImage();
			    Shop_1_D11();
		}
        //D12
        if (_readNumber == "Shop-1-D11"){
			readNumber = "Shop-1-D12";
                      TextHaveImage();
			    Shop_1_D12();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action13();
		}
        if (_readNumber == "Shop-1-D12"){
			readNumber = "Shop-1-D13";
                      TextHaveImage();
			    Shop_1_D13();
				targetObj[3].GetComponent<ShopScenesScripted1_4>().Action6();
		}
        if (_readNumber == "Shop-1-D13"){
			readNumber = "Shop-1-D14";
                      TextHaveImage();
			    Shop_1_D14();
		}
        if (_readNumber == "Shop-1-D14"){
			readNumber = "Shop-1-D15";
                      TextHaveImage();
			    Shop_1_D15();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action12();
		}
        if (_readNumber == "Shop-1-D15"){
			readNumber = "Shop-1-D16";
                      TextHaveImage();
			    Shop_1_D16();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action11();
		}
        if (_readNumber == "Shop-1-D16"){
			readNumber = "Shop-1-D17";
                      TextHaveImage();
			    Shop_1_D17();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action14();
		}
        if (_readNumber == "Shop-1-D17"){
			readNumber = "Shop-1-D18";
                      TextHaveImage();
			    Shop_1_D18();
		}
        if (_readNumber == "Shop-1-D18"){
			readNumber = "Shop-1-D19";
                      TextHaveImage();
			    Shop_1_D19();
				targetObj[3].GetComponent<ShopScenesScripted1_4>().Action12();
		}
        if (_readNumber == "Shop-1-D19"){
			readNumber = "Shop-1-D20";
                      TextHaveImage();
			    Shop_1_D20();
		}
        if (_readNumber == "Shop-1-D20"){
			readNumber = "Shop-1-D21";
                      TextHaveImage();
			    Shop_1_D21();
				targetObj[3].GetComponent<ShopScenesScripted1_4>().Action13();
		}
        if (_readNumber == "Shop-1-D21"){
			readNumber = "Shop-1-D22";
                      TextHaveImage();
			    Shop_1_D22();
		}
        if (_readNumber == "Shop-1-D22"){
			readNumber = "Shop-1-D23";
                      TextHaveImage();
			    Shop_1_D23();
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action15();
		}
        if (_readNumber == "Shop-1-D23"){
			readNumber = "Shop-1-D24";
                      TextHaveImage();
			    Shop_1_D24();
		}
        if (_readNumber == "Shop-1-D24"){
			readNumber = "";
					isShow = false;
					targetObj[3].GetComponent<ShopScenesScripted1_4>().Action16();
		}







//系统提示,taotai
        if (_readNumber == "T-T1-1test"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "Text1-5-1A"){
			readNumber = "Text1-5-2A";
                TextHaveImage();
			    Text1_5_2A();
		}
        if (_readNumber == "Text1-5-2A"){
			readNumber = "Text1-5-3A";
                TextHaveImage();
			    Text1_5_3A();
		}
        if (_readNumber == "Text1-5-3A"){
			readNumber = "Text1-5-4A";
                TextHaveImage();
			    Text1_5_4A();
		}
        if (_readNumber == "Text1-5-4A"){
			readNumber = "Text1-5-5A";
                TextHaveImage();
			    Text1_5_5A();
		}
        if (_readNumber == "Text1-5-5A"){
			readNumber = "Text1-5-6A";
                TextHaveImage();
			    Text1_5_6A();
		}
        if (_readNumber == "Text1-5-6A"){
			readNumber = "Text1-5-7A";
                TextHaveImage();
			    Text1_5_7A();
		}
        if (_readNumber == "Text1-5-7A"){
			readNumber = "Text1-5-8A";
                TextHaveImage();
			    Text1_5_8A();
		}
        if (_readNumber == "Text1-5-8A"){
			readNumber = "Text1-5-9A";
                TextHaveImage();
			    Text1_5_9A();
		}
        if (_readNumber == "Text1-5-9A"){
			readNumber = "Text1-5-10A";
                TextHaveImage();
			    Text1_5_10A();
		}
        if (_readNumber == "Text1-5-10A"){
			readNumber = "Text1-5-11A";
                TextHaveImage();
			    Text1_5_11A();
		}
        if (_readNumber == "Text1-5-11A"){
			readNumber = "Text1-5-12A";
                TextHaveImage();
			    Text1_5_12A();
		}
        if (_readNumber == "Text1-5-12A"){
			readNumber = "Text1-5-13A";
                TextHaveImage();
			    Text1_5_13A();
		}
        if (_readNumber == "Text1-5-13A"){
			readNumber = "Text1-5-14A";
                TextHaveImage();
			    Text1_5_14A();
		}
        if (_readNumber == "Text1-5-14A"){
			readNumber = "Text1-5-15A";
                TextHaveImage();
			    Text1_5_15A();
		}
        if (_readNumber == "Text1-5-15A"){
			readNumber = "Text1-5-16A";
                TextHaveImage();
			    Text1_5_16A();
		}
        if (_readNumber == "Text1-5-16A"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-TR-F"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-TR-FX"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-T10-1"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-T9-1"){
			readNumber = "T-T9-2";
                      TextHaveImage();
			    TextT_T9_2();
		}
        if (_readNumber == "T-T9-2"){
			readNumber = "T-T9-3";
                      TextHaveImage();
			    TextT_T9_3();
		}
        if (_readNumber == "T-T9-3"){
			readNumber = "T-T9-4";
                      TextHaveImage();
			    TextT_T9_4();
		}
        if (_readNumber == "T-T9-4"){
			readNumber = "";
				targetObj[3].active = true;
					isShow = false;
		}
        if (_readNumber == "T-TR-5"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-TR-3"){
			readNumber = "T-TR-3-2";
			TextHaveImage();
			TextT_TR_3_2();
		}
        if (_readNumber == "T-TR-3-2"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-T8-1"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-TZ-1"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-TZ-2"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-T7-1"){
			readNumber = "T-T7-2";
			TextT_T7_2();
		}
        if (_readNumber == "T-T7-2"){
			readNumber = "T-T7-3";
			TextT_T7_3();
		}
        if (_readNumber == "T-T7-3"){
			readNumber = "T-T7-4";
			TextT_T7_4();
		}
        if (_readNumber == "T-T7-4"){
			readNumber = "T-T7-5";
			TextT_T7_5();
		}
        if (_readNumber == "T-T7-5"){
			readNumber = "T-T7-6";
			TextT_T7_6();
		}
        if (_readNumber == "T-T7-6"){
			readNumber = "T-T7-7";
			TextT_T7_7();
		}
        if (_readNumber == "T-T7-7"){
			readNumber = "T-T7-8";
			TextT_T7_8();
		}
        if (_readNumber == "T-T7-8"){
			readNumber = "T-T7-9";
			TextT_T7_9();
		}
        if (_readNumber == "T-T7-9"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-TF2-1"){
			readNumber = "T-TF2-2";
			TextT_TF2_2();
			targetObj[6].active = false;
		}
        if (_readNumber == "T-TF2-2"){
			readNumber = "T-TF2-3";
			TextT_TF2_3();
		}
        if (_readNumber == "T-TF2-3"){
			readNumber = "T-TF2-4";
			TextT_TF2_4();
		}
        if (_readNumber == "T-TF2-4"){
			readNumber = "T-TF2-5";
			TextT_TF2_5();
		}
        if (_readNumber == "T-TF2-5"){
			readNumber = "T-TF2-6";
			TextT_TF2_6();
		}
        if (_readNumber == "T-TF2-6"){
			readNumber = "T-TF2-7";
			TextT_TF2_7();
		}
        if (_readNumber == "T-TF2-7"){
			readNumber = "T-TF2-8";
			TextT_TF2_8();
		}
        if (_readNumber == "T-TF2-8"){
			readNumber = "T-TF2-9";
			TextT_TF2_9();
		}
        if (_readNumber == "T-TF2-9"){
			targetObj[4].active = true;
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-TF1-1"){
			readNumber = "T-TF1-2";
			TextT_TF1_2();
		}
        if (_readNumber == "T-TF1-2"){
			readNumber = "T-TF1-3";
			TextT_TF1_3();
		}
        if (_readNumber == "T-TF1-3"){
			readNumber = "T-TF1-4";
			TextT_TF1_4();
		}
        if (_readNumber == "T-TF1-4"){
			readNumber = "T-TF1-5";
			TextT_TF1_5();
		}
        if (_readNumber == "T-TF1-5"){
			readNumber = "T-TF1-6";
			TextT_TF1_6();
		}
        if (_readNumber == "T-TF1-6"){
			readNumber = "T-TF1-7";
			TextT_TF1_7();
		}
        if (_readNumber == "T-TF1-7"){
			readNumber = "T-TF1-8";
			TextT_TF1_8();
		}
        if (_readNumber == "T-TF1-8"){
			readNumber = "T-TF1-9";
			TextT_TF1_9();
		}
        if (_readNumber == "T-TF1-9"){
			readNumber = "T-TF1-10";
			TextT_TF1_10();
		}
        if (_readNumber == "T-TF1-10"){
			readNumber = "T-TF1-11";
			TextT_TF1_11();
		}
        if (_readNumber == "T-TF1-11"){
			readNumber = "T-TF1-12";
			TextT_TF1_12();
		}
        if (_readNumber == "T-TF1-12"){
			readNumber = "T-TF1-13";
			TextT_TF1_13();
		}
        if (_readNumber == "T-TF1-13"){
			readNumber = "T-TF1-14";
			TextT_TF1_14();
		}
        if (_readNumber == "T-TF1-14"){
			readNumber = "T-TF1-15";
			TextT_TF1_15();
		}
        if (_readNumber == "T-TF1-15"){
			readNumber = "T-TF1-16";
			TextT_TF1_16();
		}
        if (_readNumber == "T-TF1-16"){
			readNumber = "T-TF1-17";
			TextT_TF1_17();
		}
        if (_readNumber == "T-TF1-17"){
			readNumber = "T-TF1-18";
			TextT_TF1_18();
		}
        if (_readNumber == "T-TF1-18"){
			readNumber = "T-TF1-19";
			TextT_TF1_19();
		}
        if (_readNumber == "T-TF1-19"){
			readNumber = "";
				isShow = false;
			targetObj[6].active = true;
		}
        if (_readNumber == "T-T6-1"){
			readNumber = "T-T6-2";
			TextT_T6_2();
		}
        if (_readNumber == "T-T6-2"){
			readNumber = "T-T6-3";
			TextT_T6_3();
		}
        if (_readNumber == "T-T6-3"){
			readNumber = "";
				targetObj[2].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
				targetObj[2].GetComponent<Nell_Script>().isOnGround = false;
					isShow = false;
		}

        if (_readNumber == "T-T5-1"){
			readNumber = "T-T5-2";
			TextT_T5_2();
		}
        if (_readNumber == "T-T5-2"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T4-1"){
			readNumber = "T-T4-2";
			TextT_T4_2();
		}
        if (_readNumber == "T-T4-2"){
			readNumber = "T-T4-3";
			TextT_T4_3();
		}
        if (_readNumber == "T-T4-3"){
			readNumber = "T-T4-4";
			TextT_T4_4();
		}
        if (_readNumber == "T-T4-4"){
				targetObj[7].GetComponent<CinematicsActCity1Script>().Position1();
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T3-1"){
			readNumber = "T-T3-2";
			TextT_T3_2();
		}
        if (_readNumber == "T-T3-2"){
			readNumber = "T-T3-3";
			TextT_T3_3();
		}

        if (_readNumber == "T-T3-3"){
			readNumber = "T-T3-3x";
			TextT_T3_3x();
		}
        if (_readNumber == "T-T3-3x"){
			readNumber = "T-T3-4";
			TextT_T3_4();
		}

        if (_readNumber == "T-T3-4"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-TR-2"){
			readNumber = "";
					isShow = false;
		}
        if (_readNumber == "T-T2-1"){
			readNumber = "T-T2-2";
			TextT_T2_2();
		}
        if (_readNumber == "T-T2-2"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-S2-1"){
			readNumber = "T-S2-2";
			TextT_S2_2();
		}
        if (_readNumber == "T-S2-2"){
			targetObj[0].GetComponent<ProCamera2D>().enabled = false;
			targetObj[0].transform.DOMoveY(-1.3f,4f,false);
			gameObject.GetComponent<CameraSizeSetScript>().isReduceCameraSize = true;
			targetObj[1].transform.DOMoveY(-316f,4f,false);
			targetObj[1].GetComponent<ObjectShakeScript> ().isShake = true;
			targetObj[2].GetComponent<BGMVolumeCtrlScript> ().isBGMFadeOut = true; 
			targetObj[3].active = false;
			targetObj[4].active = true;
			readNumber = "T-S2-3";
			TextT_S2_3();
		}
        if (_readNumber == "T-S2-3"){
			readNumber = "T-S2-4";
			TextT_S2_4();
		}
        if (_readNumber == "T-S2-4"){
			readNumber = "T-S2-4-1";
			TextT_S2_4_1();
		}
        if (_readNumber == "T-S2-4-1"){
			readNumber = "T-S2-4-2";
			TextT_S2_4_2();
		}
        if (_readNumber == "T-S2-4-2"){
			readNumber = "T-S2-4-3";
			TextT_S2_4_3();
		}
        if (_readNumber == "T-S2-4-3"){
			readNumber = "";
				targetObj[4].GetComponent<AngryNellScene_TScript>().isTalkOver = true;
				targetObj[5].active = true;
		}
        if (_readNumber == "T-S1-1"){
			readNumber = "T-S1-1-1";
			TextT_S1_1_1();
		}
        if (_readNumber == "T-S1-1-1"){
			readNumber = "T-S1-1-2";
			TextT_S1_1_2();
		}
        if (_readNumber == "T-S1-1-2"){
			readNumber = "T-S1-1-3";
			TextT_S1_1_3();
		}
        if (_readNumber == "T-S1-1-3"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-S1-2"){
			readNumber = "";
				isShow = false;
		}

        if (_readNumber == "T-S-1"){
			readNumber = "T-S-2";
			TextT_S_2();
		}
        if (_readNumber == "T-S-2"){
			readNumber = "T-S-3";
			TextT_S_3();
		}
        if (_readNumber == "T-S-3"){
			readNumber = "T-S-4";
			TextT_S_4();
		}
        if (_readNumber == "T-S-4"){
			readNumber = "T-S-5";
			TextT_S_5();
		}
        if (_readNumber == "T-S-5"){
			readNumber = "T-S-6";
			TextT_S_6();
		}
        if (_readNumber == "T-S-6"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-1-1"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T-1"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T-2"){
			readNumber = "T-T-3";
			TextT_T_3();
		}
        if (_readNumber == "T-T-3"){
			readNumber = "T-T-3-1";
			TextT_T_3_1();
		}
        if (_readNumber == "T-T-3-1"){
			readNumber = "T-T-3-2";
			TextT_T_3_2();
		}
        if (_readNumber == "T-T-3-2"){
			readNumber = "";
				isShow = false;
				targetObj[0].GetComponent<AudioSource>().Play();
				targetObj[5].active = true;
		}
        if (_readNumber == "T-T-4"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T-5"){
			readNumber = "T-T-6";
			TextT_T_6();
		}
        if (_readNumber == "T-T-6"){
			readNumber = "T-T-7";
			TextT_T_7();
		}
        if (_readNumber == "T-T-7"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T-8"){
			readNumber = "T-T-9";
			TextT_T_9();
		}
        if (_readNumber == "T-T-9"){
			readNumber = "T-T-10";
			TextT_T_10();
		}
        if (_readNumber == "T-T-10"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T-11"){
			readNumber = "T-T-12";
			TextT_T_12();
		}
        if (_readNumber == "T-T-12"){
			readNumber = "T-T-13";
			TextT_T_13();
		}
        if (_readNumber == "T-T-13"){
			readNumber = "T-T-14";
			TextT_T_14();
		}
        if (_readNumber == "T-T-14"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-T-15"){
			readNumber = "T-T-16";
			TextT_T_16();
		}
        if (_readNumber == "T-T-16"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "T-TBro-1"){
			readNumber = "T-TBro-2";
			TextT_TBro_2();
		}
        if (_readNumber == "T-TBro-2"){
			readNumber = "T-TBro-3";
			TextT_TBro_3();
		}
        if (_readNumber == "T-TBro-3"){
			readNumber = "";
				isShow = false;
		}
//1-1-1
        if (_readNumber == "1-1-1"){
			readNumber = "1-1-2";
			Text1_1_2();
		}
        if (_readNumber == "1-1-2"){
			readNumber = "1-1-3";
			Text1_1_3();
		}
        if (_readNumber == "1-1-3"){
			readNumber = "1-1-4";
			Text1_1_4();
		}
        if (_readNumber == "1-1-4"){
			readNumber = "1-1-5";
			Text1_1_5();
		}
        if (_readNumber == "1-1-5"){
			readNumber = "";
			isShow = false;
		}
        if (_readNumber == "1-1-6"){
			readNumber = "";
			isShow = false;
		}
//1-2-1
        if (_readNumber == "1-2-1"){
			readNumber = "1-2-2";
			Text1_2_2();
		}
        if (_readNumber == "1-2-2"){
			readNumber = "1-2-3";
			Text1_2_3();
		}
        if (_readNumber == "1-2-3"){
			readNumber = "1-2-4";
			Text1_2_4();
		}
        if (_readNumber == "1-2-4"){
			readNumber = "1-2-5";
			Text1_2_5();
		}
        if (_readNumber == "1-2-5"){
			readNumber = "";
			isShow = false;
		}
        if (_readNumber == "1-2-6"){
			readNumber = "";
			isShow = false;
		}
//1-3-1L
        if (_readNumber == "1-3-1L"){
			readNumber = "1-3-2L";
			Text1_3_2L();
		}
        if (_readNumber == "1-3-2L"){
			readNumber = "1-3-3L";
			Text1_3_3L();
		}
        if (_readNumber == "1-3-3L"){
			readNumber = "1-3-5L";
			Text1_3_5L();
		}
        if (_readNumber == "1-3-4L"){
			readNumber = "1-3-5L";
			Text1_3_5L();
		}
        if (_readNumber == "1-3-5L"){
			readNumber = "1-3-6L";
			Text1_3_6L();
		}
        if (_readNumber == "1-3-6L"){
			readNumber = "1-3-7L";
			Text1_3_7L();
		}
        if (_readNumber == "1-3-7L"){
			readNumber = "1-3-8L";
			Text1_3_8L();
		}
        if (_readNumber == "1-3-8L"){
			readNumber = "1-3-9L";
			Text1_3_9L();
		}
        if (_readNumber == "1-3-9L"){
			readNumber = "1-3-10L";
			Text1_3_10L();
		}
        if (_readNumber == "1-3-10L"){
			readNumber = "1-3-11L";
			Text1_3_11L();
		}
        if (_readNumber == "1-3-11L"){
			readNumber = "1-3-12L";
			Text1_3_12L();
		}
        if (_readNumber == "1-3-12L"){
			readNumber = "1-3-13L";
			Text1_3_13L();
		}
        if (_readNumber == "1-3-13L"){
			readNumber = "1-3-14L";
			Text1_3_14L();
		}
        if (_readNumber == "1-3-14L"){
			targetObj[0].GetComponent<Stage1_3StoryScript>().RecoverCtrl();
			readNumber = "";
			isShow = false;
		}
//1-3-1.5
        if (_readNumber == "1-3-15L"){
			readNumber = "1-3-16L";
			Text1_3_16L();
		}
        if (_readNumber == "1-3-16L"){
			readNumber = "1-3-17L";
			Text1_3_17L();
		}

        if (_readNumber == "1-3-17L"){
			targetObj[1].GetComponent<Stage1_3StoryScript>().RecoverCtrl();
			readNumber = "";
			isShow = false;
		}

//1-3-1
        if (_readNumber == "1-3-1"){
			readNumber = "1-3-2";
			Text1_3_2();
		}
        if (_readNumber == "1-3-2"){
			readNumber = "1-3-3";
			Text1_3_3();
		}
        if (_readNumber == "1-3-3"){
			readNumber = "1-3-4";
			Text1_3_4();
		}
        if (_readNumber == "1-3-4"){
			readNumber = "1-3-5";
			Text1_3_5();
		}
        if (_readNumber == "1-3-6"){
			readNumber = "";
			isShow = false;
		}
        if (_readNumber == "1-3-5"){
			readNumber = "";
			isShow = false;
		}
//1-4-1
        if (_readNumber == "1-4-1"){
			readNumber = "";
			isShow = false;
		}
        if (_readNumber == "1-4-2"){
			readNumber = "1-4-3";
			Text1_4_3();
		}
        if (_readNumber == "1-4-3"){
			readNumber = "1-4-4";
			Text1_4_4();
		}
        if (_readNumber == "1-4-4"){
			readNumber = "";
			isShow = false;
		}

/////////////////////////////------------------------------1-4-M1
        if (_readNumber == "1-4-M1"){
			readNumber = "1-4-M2";
			Text1_4_M2();
		}
        if (_readNumber == "1-4-M2"){
			readNumber = "1-4-M3";
			Text1_4_M3();
		}
        if (_readNumber == "1-4-M3"){
			readNumber = "1-4-M4";
			Text1_4_M4();
		}
        if (_readNumber == "1-4-M4"){
			readNumber = "";
			isShow = false;
		}
        if (_readNumber == "1-4-M5"){
			readNumber = "";
			isShow = false;
		}
        if (_readNumber == "1-4-G"){
			readNumber = "";
			isShow = false;
		}



		//Stage1_6 Talk
        if (_readNumber == "1-6-1"){
			readNumber = "1-6-2";
			Text1_6_2();
		}
        if (_readNumber == "1-6-2"){
			readNumber = "1-6-3";
			Text1_6_3();
		}
        if (_readNumber == "1-6-3"){
			readNumber = "1-6-4";
			Text1_6_4();
		}
        if (_readNumber == "1-6-4"){
			readNumber = "";
				isShow = false;
				targetObj[0].GetComponent<Stage1_6StoryScript>().stage1_6_2();
		}
        if (_readNumber == "1-6-5"){
			readNumber = "";
				isShow = false;
				targetObj[0].GetComponent<Stage1_6StoryScript>().stage1_6_5();
		}
//1-6A
        if (_readNumber == "1-6A-1"){
			readNumber = "1-6A-2";
			Text1_6A_2();
		}
        if (_readNumber == "1-6A-2"){
			readNumber = "1-6A-3";
			Text1_6A_3();
		}
        if (_readNumber == "1-6A-3"){
			readNumber = "1-6A-4";
			Text1_6A_4();
		}
        if (_readNumber == "1-6A-4"){
			readNumber = "1-6A-5";
			Text1_6A_5();
		}
        if (_readNumber == "1-6A-5"){
			readNumber = "";
				isShow = false;
		}
//1-6-B
        if (_readNumber == "1-6B-1"){
			readNumber = "1-6B-2";
			Text1_6B_2();
		}
        if (_readNumber == "1-6B-2"){
			readNumber = "1-6B-3";
			Text1_6B_3();
		}
        if (_readNumber == "1-6B-3"){
			readNumber = "1-6B-4";
			Text1_6B_4();
		}
        if (_readNumber == "1-6C-1"){
			readNumber = "";
				isShow = false;
		}
        if (_readNumber == "1-6B-4"){
			readNumber = "";
				isShow = false;
		}

        if (_readNumber == "1-6-T1"){
			readNumber = "1-6-T2";
			Text1_6T_2();
		}
        if (_readNumber == "1-6-T2"){
			readNumber = "1-6-T3";
			Text1_6T_3();
		}
        if (_readNumber == "1-6-T3"){
			readNumber = "1-6-T4";
			Text1_6T_4();
		}
        if (_readNumber == "1-6-T4"){
			readNumber = "1-6-T5";
			Text1_6T_5();
		}
        if (_readNumber == "1-6-T5"){
			readNumber = "1-6-T6";
			Text1_6T_6();
		}
        if (_readNumber == "1-6-T6"){
			readNumber = "1-6-T7";
			Text1_6T_7();
		}
        if (_readNumber == "1-6-T7"){
			readNumber = "1-6-T8";
			Text1_6T_8();
		}
        if (_readNumber == "1-6-T8"){
			readNumber = "1-6-T9";
			Text1_6T_9();
		}
        if (_readNumber == "1-6-T9"){
			readNumber = "1-6-T10";
			Text1_6T_10();
		}
        if (_readNumber == "1-6-T10"){
			readNumber = "";
				isShow = false;
			targetObj[1].GetComponent<Stage1_6StoryScript>().stage1_6_T2();
		}






//1-6-E
        if (_readNumber == "1-6-E1"){
			readNumber = "1-6-E2";
			Text1_6_E2();
		}
        if (_readNumber == "1-6-E2"){
			readNumber = "1-6-E3";
			Text1_6_E3();
		}
        if (_readNumber == "1-6-E3"){
			readNumber = "1-6-E4";
			Text1_6_E4();
		}
        if (_readNumber == "1-6-E4"){
			readNumber = "1-6-E5";
			Text1_6_E5();
		}
        if (_readNumber == "1-6-E5"){
			readNumber = "1-6-E6";
			Text1_6_E6();
		}
        if (_readNumber == "1-6-E6"){
			readNumber = "1-6-E7";
			Text1_6_E7();
		}
        if (_readNumber == "1-6-E7"){
			readNumber = "1-6-E8";
			Text1_6_E8();
		}
        if (_readNumber == "1-6-E8"){
			readNumber = "1-6-E9";
			Text1_6_E9();
		}
        if (_readNumber == "1-6-E9"){
			readNumber = "1-6-E10";
			Text1_6_E10();
		}
        if (_readNumber == "1-6-E10"){
			readNumber = "1-6-E11";
			Text1_6_E11();
		}
        if (_readNumber == "1-6-E11"){
			readNumber = "1-6-E12";
			Text1_6_E12();
		}
        if (_readNumber == "1-6-E12"){
			readNumber = "1-6-E13";
			Text1_6_E13();
		}
        if (_readNumber == "1-6-E13"){
			readNumber = "1-6-E14";
			Text1_6_E14();
		}
        if (_readNumber == "1-6-E14"){
			readNumber = "1-6-E15";
			Text1_6_E15();
		}
        if (_readNumber == "1-6-E15"){
			readNumber = "1-6-E16";
			Text1_6_E16();
		}
        if (_readNumber == "1-6-E16"){
			readNumber = "1-6-E17";
			Text1_6_E17();
		}
        if (_readNumber == "1-6-E18"){
			readNumber = "1-6-E19";
			Text1_6_E19();
		}
        if (_readNumber == "1-6-E19"){
			readNumber = "1-6-E20x";
			Text1_6_E20x();
		}
        if (_readNumber == "1-6-E20x"){
			readNumber = "1-6-E21";
			Text1_6_E21();
		}
        if (_readNumber == "1-6-E20"){
			readNumber = "1-6-E21";
			Text1_6_E21();
		}
        if (_readNumber == "1-6-E21"){
			readNumber = "1-6-E22";
			Text1_6_E22();
		}
        if (_readNumber == "1-6-E22"){
			readNumber = "1-6-E23";
			Text1_6_E23();
		}
        if (_readNumber == "1-6-E23"){
			readNumber = "1-6-E24";
			Text1_6_E24();
		}




        if (_readNumber == "1-6-E24"){
			readNumber = "1-6-E25";
			Text1_6_E25();
		}
        if (_readNumber == "1-6-E25"){
			readNumber = "1-6-E26";
			Text1_6_E26();
		}



        if (_readNumber == "1-6-E26"){
			readNumber = "";
				isShow = false;
				targetObj[6].GetComponent<StageSystemScript1_6>().Action4();
		}

		if (_readNumber == "1-6-E28"){
            readNumber = "";
            isShow = false;
            targetObj[6].GetComponent<StageSystemScript1_6>().Action5();
        }
	}
}
