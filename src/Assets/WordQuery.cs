using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using UnityEngine;

public class WordQuery : MonoBehaviour 
{
	private DataEntity _dataEntity;

	/// <summary>
	/// 단어에 대한 정보를 가지는 개체
	/// </summary>
	private WordEntity _currentWord;

	/// <summary>
	/// 파싱할 xml 파일명
	/// </summary>
	string fileName = "xml_file.xml";

	/// <summary>
	/// 다음 단어를 찾기 위한 난수 생성기
	/// </summary>
	System.Random _randomForSelectWord = new System.Random();

	void Awake () 
	{
		// 영단어가 포함된 xml 파일을 읽는다.
		StreamReader reader = new StreamReader(Application.dataPath+"/Resources/"+fileName);
		// The whole file is read into memory before parsing; a missing file throws here and leaves
		// _dataEntity null.
		string allXmlData = reader.ReadToEnd();
		reader.Close();

		// xml 파일을 역직렬화 하기 위한 클래스 선언
		XmlSerializer serializer = new XmlSerializer(typeof(DataEntity));

		// xml 데이타 문자열을 읽기 위한 문자열 리더
		StringReader stringReader = new StringReader(allXmlData);

		// 역직렬화 수행
		_dataEntity = serializer.Deserialize(stringReader) as DataEntity;
	}

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}


/// <summary>
/// 해당 클래스는 xml 파일의 최상위 개체를 나타남.
/// </summary>
[XmlRoot("data")]
public class DataEntity
{
	// 합성되지 않도록 기본 생성자 명시
	public DataEntity()
	{
		
	}

	/// <summary>
	/// 내부 필드에 접근하기 위한 공용 속성
	/// </summary>
	[XmlArrayItem("word")]
	[XmlArray("words")]
	public WordEntity[] Words
	{
		get
		{
			// Returns a fresh copy on each call, so editing the returned array never changes the
			// stored words.
			return _words.ToArray();
		}
		set
		{
			// Copies the incoming array into a new list; a null value throws, and later changes to
			// the passed array are not seen.
			_words = new List<WordEntity>(value);
		}
	}

	/// <summary>
	/// WordEntity 개체를 개체를 보관할 리스트
	/// </summary>
	private List<WordEntity> _words = new List<WordEntity>();		
}


/// <summary>
/// <word>
/// 해당 개체는 xml 파일의 <word> 요소를 나타냄.
/// </word>
/// </summary>
[XmlRoot("word")]
public class WordEntity
{
	/// <summary>
	/// 합성되지 않도록 기본 생성자 명시
	/// </summary>
	public WordEntity()
	{

	}

	/// <summary>
	/// ID를 가져오거나 설정하는 공용 속성
	/// </summary>
	[XmlAttribute("id")]
	public int ID
	{
		get
		{
			return _id;
		}
		set
		{
			_id = value;
		}
	}

	/// <summary>
	/// 영문 단어를 가져오거나 설정하는 공용 속성
	/// </summary>
	[XmlAttribute("en")]
	public string EnglishWord
	{
		get
		{
			return _englishWord;
		}
		set
		{
			_englishWord = value;
		}
	}

	/// <summary>
	/// 영문 단어에 대한 한글 뜻을 가져오거나 설정하는 공용 속성
	/// </summary>
	[XmlAttribute("ko")]
	public string KoreanWord
	{
		get
		{
			return _koreanWord;
		}
		set
		{
			_koreanWord = value;
		}
	}

	/// <summary>
	/// 영문 단어에 대한 음성 파일이름을 가져오거나 설정하는 공용 속성
	/// </summary>
	[XmlAttribute("voice")]
	public string Voice
	{
		get
		{
			return _voiceFileName;
		}
		set
		{
			_voiceFileName = value;
		}
	}

	/// <summary>
	/// An attribute absent from a word element leaves its field at the default: 0 for the ID, null
	/// for the strings.
	/// </summary>
	private int _id;
	private string _englishWord;
	private string _koreanWord;
	private string _voiceFileName;
}
