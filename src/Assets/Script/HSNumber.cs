/*
 * Draws integers and timer readings as rows of digit objects cloned from a prefab whose material
 * holds a strip of ten digit cells, and each digit picks its cell through texture scale and
 * offset. The set methods count the digits, move the start x to match the alignment, then clone
 * one object per digit, step +x by gap, and fill the caller's array from index 0 with the lowest
 * digit. The update methods destroy what the array holds and then rebuild into the same array.
 * SetTimer, UpdateTimer and delTimer work on a fixed five-slot row through the Number component.
 * The caller owns the array and must size it for the digits drawn.
 */
using UnityEngine;

public class HSNumber : MonoBehaviour {

	//파라미터에 들어갈 객체는 Plane 입니다.
	//Plane의 Material에 numberMachine.jpg를 넣어주세요.


	public static void setNumberObject(GameObject numberObj,int num){

		//numberMachine.jpg에서 픽셀 & 이미지 계산
		if(num==0){
			// Maps the digit to a cell index: 0 goes to cell 9, and any other digit d goes to cell
			// d-1 (for example, 3 goes to 2).
			num = 9;
		}else{
			num -=1;
		}
		// Shows one tenth of the texture width at full height, which is exactly one cell.
		Vector2 v = new Vector2((1/10.0f),1);
		// The x offset is the cell index times 0.1: digit 3 gives cell 2 and offset 0.2, and digit
		// 0 gives offset 0.9.
		Vector2 m = new Vector2((v.x*num),0);

		//이미지에서 0~9까지 부르기
		
		numberObj.renderer.material.SetTextureScale ("_MainTex", v);
		numberObj.renderer.material.SetTextureOffset("_MainTex", m); 
		
	}


	//형식에 맞춘 타이머 출력
	public static void SetTimer(GameObject number,GameObject[]numberCollect,float numF,Vector3 position,float gap,int alignment){
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		int num = (int)(numF*100);
		// Works in hundredths, and the cast truncates toward zero: 12.5 becomes 1250, so slots 0
		// to 4 read 0, 5, 2, 1, 0.
		int nNum =  num;
		// The slot count is fixed, so numberCollect needs at least five entries.
		int degit = 5; // default: five degit


		//숫자 정렬	
		if(alignment == -1){
			// With gap 1 and alignment -1, the start moves left by 4. The extra gap added after
			// slot 1 is not part of this shift.
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number, position, Quaternion.Euler(0,0,0)));
			Number numberObj = numberCollect[i].GetComponent<Number>();
			position.x += gap;
			// Slot 1 gets a second gap, so a double space splits slots 0 and 1 from slots 2 to 4.
			if(i == 1){
				position.x +=  gap;
			}

			int crrNum;
			
			//일의 자리 숫자
			if(i==0){
				crrNum  =  num%10 ;
				// The first InitAnimation argument grows tenfold per slot: 0.1, 1, 10, 100, 1000.
				numberObj.InitAnimation(0.1f,true);
				// Same cell mapping as setNumberObject: 0 becomes 9 and d becomes d-1. The result
				// goes to StartAniFromNumber as a cell index.
				if(crrNum == 0){
					crrNum = 10;
				}
				crrNum--;
				numberObj.StartAniFromNumber(crrNum);
				
				
			}else if(i==1){
				// Picks the digit at place i: for 1250 and i=1, 1250 % 100 = 50, and 50 / 10 = 5.
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(1.0f,true);
				if(crrNum == 0){
					crrNum = 10;
				}
				crrNum--;
				numberObj.StartAniFromNumber(crrNum);
				
				
				//숫자 출력
			}else if(i==2){
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(10,true);
				// Slots 2 to 4 get a fixed cell from setNumberObject instead of a starting cell
				// for the animation.
				setNumberObject(numberCollect[i], crrNum);
				
			}else if(i==3) {
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(100.0f,true);
				setNumberObject(numberCollect[i], crrNum);
			}else {
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(1000.0f,true);
				setNumberObject(numberCollect[i], crrNum);
			}
			
		}
		
		
		
	}

	/// <summary>
	/// Splits the digits the same way as SetTimer but reuses the five objects SetTimer put in
	/// numberCollect. Nothing is created or moved, so SetTimer must run first.
	/// </summary>
	public static void UpdateTimer(GameObject[]numberCollect,float numF){

		int num = (int)(numF*100);
		int nNum =  num;
		int degit = 5; // default: five degit

		for(int i = 0; i < degit; i++){
			Number numberObj = numberCollect[i].GetComponent<Number>();
			
			int crrNum;
			
			//일의 자리 숫자
			if(i==0){
				crrNum  =  num%10 ;
				numberObj.InitAnimation(0.1f,true);
				if(crrNum == 0){
					crrNum = 10;
				}
				crrNum--;
				numberObj.StartAniFromNumber(crrNum);
				
				
			}else if(i==1){
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(1.0f,true);
				if(crrNum == 0){
					crrNum = 10;
				}
				crrNum--;
				numberObj.StartAniFromNumber(crrNum);
				
				
				//숫자 출력
			}else if(i==2){
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(10,true);
				setNumberObject(numberCollect[i], crrNum);
				
			}else if(i==3) {
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(100.0f,true);
				setNumberObject(numberCollect[i], crrNum);
			}else {
				crrNum  =  num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) ;
				numberObj.InitAnimation(1000.0f,true);
				setNumberObject(numberCollect[i], crrNum);
			}
			
		}

	}

	public static void delTimer(GameObject[]numberCollect){

		// Stops at the first null or already destroyed entry, since a UnityEngine.Object tests
		// false then, and later entries are left alone.
		for(int i = 0; i < 5; i++){
			if(numberCollect[i])
				Destroy(numberCollect[i]);		
			else{
				// This only clears the method's own parameter; the caller's array reference is
				// unchanged.
				numberCollect = null;
				break;
			}
		}
	}


	/// <summary>
	/// Works like setNumber with a given rotation, and parents each clone right after it is
	/// created. Assigning transform.parent keeps the world placement, so position and rotation stay
	/// in world space.
	/// </summary>
	public static void setRoteteNumberWithParent(GameObject parent,GameObject number,GameObject[] numberCollect, int num, Vector3 position,float gap,int alignment,Quaternion rotate){
		
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		// Counts decimal digits: 507 takes three passes. For 0 the loop never runs, so the count
		// is fixed to 1 below.
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			// For three digits and gap 2, alignment -1 moves the start left by 4, so the last
			// clone lands on the given x. Alignment 0 moves it by 2, which centres the row.
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position,rotate));
			numberCollect[i].transform.parent = parent.transform;
			position.x += gap;
			
			if(i==0){
				setNumberObject( numberCollect[i], num%10 );
				
				
			}else{
				// Takes the digit at place i; for 507 and i=1 that is 507 % 100 / 10 = 0.
				setNumberObject( numberCollect[i], num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) );
			}
			
			
		}
		
		
		
	}
	
	/// <summary>
	/// The scaled variant sets localScale before parenting, at the end of each pass. Parenting
	/// keeps world values, so the scale acts as a world scale.
	/// </summary>
	public static void setRoteteNumberWithParent(GameObject parent, GameObject number, GameObject[] numberCollect, int num, Vector3 position, float gap, int alignment, Vector3 scale, Quaternion rotate){
		
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position,rotate));
			numberCollect[i].transform.localScale = scale;
			position.x += gap;
			
			if(i==0){
				setNumberObject( numberCollect[i], num%10 );
				
				
			}else{
				setNumberObject( numberCollect[i], num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) );
			}
			numberCollect[i].transform.parent = parent.transform;
			
		}
		
		
		
	}


	
	/// <summary>
	/// Lays out the digits with no rotation and parents each clone under parent, keeping the world
	/// position computed here.
	/// </summary>
	public static void setNumberWithParent(GameObject parent,GameObject number,GameObject[] numberCollect, int num, Vector3 position,float gap,int alignment){
		
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position, Quaternion.Euler(0,0,0)));
			numberCollect[i].transform.parent = parent.transform;
			position.x += gap;
			
			if(i==0){
				setNumberObject( numberCollect[i], num%10 );
				
				
			}else{
				setNumberObject( numberCollect[i], num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) );
			}
			

		}
		
		
		
	}
	
	/// <summary>
	/// Sets the scale before parenting, so the given scale holds in world space rather than
	/// relative to the parent.
	/// </summary>
	public static void setNumberWithParent(GameObject parent, GameObject number, GameObject[] numberCollect, int num, Vector3 position, float gap, int alignment, Vector3 scale){
		
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position, Quaternion.Euler(0,0,0)));
			numberCollect[i].transform.localScale = scale;
			numberCollect[i].transform.parent = parent.transform;
			position.x += gap;
			
			if(i==0){
				setNumberObject( numberCollect[i], num%10 );
				
				
			}else{
				setNumberObject( numberCollect[i], num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) );
			}
			
			
		}
		
		
		
	}

	
	
	/// <summary>
	/// The base layout: one unparented, unrotated clone per digit, each set to a fixed cell.
	/// numberCollect needs at least as many entries as num has digits.
	/// </summary>
	public static void setNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment){
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position, Quaternion.Euler(0,0,0)));
			position.x += gap;
			
			if(i==0){
				setNumberObject( numberCollect[i], num%10 );
				
				
			}else{
				setNumberObject( numberCollect[i], num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) );
			}
 
		}
		
		
		
	}
	
	/// <summary>
	/// Same as the base layout, but each clone also gets the given localScale.
	/// </summary>
	public static void setNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment, Vector3 scale){
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position, Quaternion.Euler(0,0,0)));
			numberCollect[i].transform.localScale = scale;
			
			position.x += gap;
			
			if(i==0){
				setNumberObject( numberCollect[i], num%10 );
				
				
			}else{
				setNumberObject( numberCollect[i], num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i) );
			}
			
		}
		
		
		
	}

	/// <summary>
	/// When isAnimation is false, this falls back to the static layout. Otherwise each digit's
	/// Number component is started and then told where to stop after aniTime.
	/// </summary>
	public static void setNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment, bool isAnimation, float aniTime){

		//애니메이션 사용 안하면 불러옴
		if(isAnimation == false){
			setNumber(number,numberCollect,num,position,gap,alignment);
			return;
		}


		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position, Quaternion.Euler(0,0,0)));
			Number numberObj = numberCollect[i].GetComponent<Number>();
			// StartAni runs before StopToNumber on the same component.
			numberObj.StartAni();
			position.x += gap;
			
			
			int digitH;
			if(i==0){
				digitH = num%10;
			}else{
				digitH = num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i);
			}
			
			// Passes digit values 1 to 10, with 10 standing for 0 (7 stays 7, 0 becomes 10). The
			// timer passes cell indexes 0 to 9 instead.
			if(digitH == 0)
			digitH = 10;
			
			numberObj.StopToNumber(aniTime, digitH);


		}

	}

	/// <summary>
	/// Same as the animated overload but applies scale to each clone. The non-animated fallback
	/// keeps the scale too.
	/// </summary>
	public static void setNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment, bool isAnimation, float aniTime,Vector3 scale){

		//애니메이션 사용 안하면 불러옴
		if(isAnimation == false){
			setNumber(number,numberCollect,num,position,gap,alignment,scale);
			return;
		}
		
		
		//alignment: 오른쪽(-1), 가운데(0), 왼쪽(1)
		
		//숫자의 자릿수 계산	
		int nNum = num;
		int degit = 0; 
		while(nNum!=0){
			nNum /= 10;
			degit++;
		}
		
		//0~9까지는 한 자릿수
		if(degit==0){
			degit++;
		}
		
		//숫자 정렬	
		if(alignment == -1){
			position.x -= gap*(degit-1);
		}else if(alignment == 0)
			position.x -= gap*(degit-1)/2.0f;
		
		
		
		for(int i = 0; i < degit; i++){
			numberCollect[i] = (GameObject)(Instantiate(number,position, Quaternion.Euler(0,0,0)));
			numberCollect[i].transform.localScale = scale;
			Number numberObj = numberCollect[i].GetComponent<Number>();
			numberObj.StartAni();
			position.x += gap;
			
			
			int digitH;
			if(i==0){
				digitH = num%10;
			}else{
				digitH = num%(int)Mathf.Pow(10,i+1)/(int)Mathf.Pow(10,i);
			}
			
			if(digitH == 0)
			digitH = 10;
			
			numberObj.StopToNumber(aniTime, digitH);

			
			
		}
		
	}

	//Delete numberCollect
	public static void delNumber(GameObject[]numberCollect){

		// Checks up to ten entries, so the array needs ten slots unless a null or destroyed entry
		// comes first.
		for(int i = 0; i < 10; i++){
			if(numberCollect[i])
				Destroy(numberCollect[i]);		
			else{
				numberCollect = null;
				break;
			}
		}

	}

	
	/// <summary>
	/// Destroys the old digits, then rebuilds from index 0 with setNumberWithParent in the same
	/// array.
	/// </summary>
	public static void updateNumberWithParent(GameObject parent, GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment){
		delNumber(numberCollect);
		setNumberWithParent(parent,number, numberCollect, num, position, gap, alignment);
	}
	
	/// <summary>
	/// Destroys the old digits, then rebuilds from index 0. New clones overwrite the low entries,
	/// and higher entries keep their destroyed objects, which delNumber treats as the end on its
	/// next call.
	/// </summary>
	public static void updateNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment){
		delNumber(numberCollect);
		setNumber(number, numberCollect, num, position, gap, alignment);
	}
	
	public static void updateNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment, Vector3 scale){
		delNumber(numberCollect);
		setNumber(number, numberCollect, num, position, gap, alignment, scale);
		
	}

	/// <summary>
	/// The delete-then-rebuild order also applies to the animated path, so each update starts fresh
	/// animations.
	/// </summary>
	public static void updateNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment, bool isAnimation, float aniTime){
		delNumber(numberCollect);
		setNumber(number, numberCollect, num, position, gap, alignment,isAnimation,aniTime);
		
	}

	public static void updateNumber(GameObject number,GameObject[]numberCollect, int num, Vector3 position,float gap,int alignment, bool isAnimation, float aniTime,Vector3 scale){
		delNumber(numberCollect);
		setNumber(number, numberCollect, num, position, gap, alignment,isAnimation,aniTime,scale);
		
	}
	



	

}
