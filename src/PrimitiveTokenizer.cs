/*
 * Splits a string into Word, Number and Sign tokens using three per-character tables: one for a
 * lone character, one for continuing a run and one for starting a run. currentType chooses a
 * token's type by comparing the start entry of the current character with the continue entry of
 * the next. nextType moves past the previous token and grows Word or Number runs. Callers call
 * nextType first, then read sign, word or number for the token it found, until it returns End.
 */
using UnityEngine;
using System.Collections.Generic;

//	プリミティブなトークン生成器
public class PrimitiveTokenizer {

	//	プリミティブな、出現位置と長さを保持
	private int currentPoint;
	private int currentLength;

	//	一つ文字を読んだら終わる文字を保持するハッシュ
	private Dictionary<char, TokenType> singleSign = new Dictionary<char, TokenType>();
	//	文字を読み続けていい文字を保持するハッシュ
	private Dictionary<char, TokenType> streamSign = new Dictionary<char, TokenType>();
	//	連続した文字の開始と末尾に出現できる文字を保持するハッシュ
	private Dictionary<char, TokenType> headSign = new Dictionary<char, TokenType>();

	//	トークン生成元
	private string text = string.Empty;

	//	入力された文字列からトークナイザを生成
	public PrimitiveTokenizer(string text) {
		this.text = text;

		//	これより、解析可能文字とその文字の重なり順を記述している.......ファローマジックの予感
		ClearToken();
		// The columns are the lone, continuing and starting types. For example '-' can start a
		// number and '.' can continue one, so "-2.5" reads as a single Number.
		SetTokenType( '0', '9', TokenType.Number, TokenType.Number, TokenType.Number );
		SetTokenType( '.', '.', TokenType.Sign  , TokenType.Number, TokenType.Sign   );
		SetTokenType( '_', '_', TokenType.Sign  , TokenType.Word  , TokenType.Word   );
		SetTokenType( '-', '-', TokenType.Sign  , TokenType.Sign  , TokenType.Number );
		SetTokenType( 'a', 'z', TokenType.Word  , TokenType.Word  , TokenType.Word   );
		SetTokenType( 'A', 'Z', TokenType.Word  , TokenType.Word  , TokenType.Word   );
		SetTokenType( '\u3040', 'ゟ', TokenType.Word, TokenType.Word, TokenType.Word );	//	ひらがな
		SetTokenType( '゠'    , 'ヿ', TokenType.Word, TokenType.Word, TokenType.Word );	//	カタカナ
		SetTokenType( '一'    , '鿿', TokenType.Word, TokenType.Word, TokenType.Word );	//	漢字...っていうか、中国, 朝鮮, 台湾, 日本の文字を適当に網羅しただけわい
	}

	//	文字のマッピングを初期化
	public void ClearToken() {
		// Stops before char.MaxValue, so that char has no entry and looking it up throws.
		for(char c = char.MinValue; c < char.MaxValue; c++) {
			singleSign[c] = TokenType.Sign;
			streamSign[c] = TokenType.Sign;
			headSign[c] = TokenType.Sign;
		}
	}

	//	指定した範囲の文字をそれぞれ文字、重なり、双方の重なりの出現可能文字としてハッシュに付け加える
	public void SetTokenType( char start, char end, TokenType single, TokenType stream, TokenType head ) {
		// Ranges may be given in either order, and a later call overwrites earlier entries for the
		// same characters.
		for(char c = (char)Mathf.Min(start, end); c <= (char)Mathf.Max(start, end); c++) {
			singleSign[c] = single;
			streamSign[c] = stream;
			headSign[c] = head;
		}

	}

	//	次の文字の種類を調べる
	public TokenType currentType {
		get {
			// E.g. at '-' before '2', the start type Number equals the continue type of '2', so
			// the result is Number. At '.' before '5', Sign differs from Number, so the lone type
			// Sign is returned.
			if (0 <= currentPoint && currentPoint < text.Length) {
				//	<<<処理の開始>>>
				//	文字が足りているかどうか...文字足りてる
				if (currentPoint + 1 < text.Length) {
					//	ヘッドサインとストリームサインが同一
					if (headSign[text[currentPoint]] == streamSign[text[currentPoint + 1]]) {
						//	ヘッドを返す
						return headSign[text[currentPoint]];
					} else {
						//	単体を返す
						return singleSign[text[currentPoint]];
					}
				} else {
					//	ストリームサインを返す
					return streamSign[text[currentPoint]];
				}
			} else {
				//	カーソルが終わっちゃった、もう解析できまへん
				return TokenType.End;
			}
		}
	}

	//	次のトークンを調べ、現在見ている位置と長さを更新する
	public TokenType nextType {
		get {
			//	位置を指定、長さ分だけ静止する
			currentPoint += currentLength;

			TokenType _currentType = currentType;
			currentLength = 1;

			switch (_currentType) {
			case TokenType.Word:
				//	読み取り終わりを気にしながら、解析
				while(currentPoint + currentLength < text.Length) {
					// Words also take in digits, so "ab1" is one Word; a space or other Sign
					// character ends it.
					if (streamSign[text[currentPoint + currentLength]] != TokenType.Word &&
						streamSign[text[currentPoint + currentLength]] != TokenType.Number) {
						break;
					}
					currentLength++;
				}
				break;
			case TokenType.Number:
				//	読み取り終わりを気にしながら、解析
				while(currentPoint + currentLength < text.Length) {
					if (streamSign[text[currentPoint + currentLength]] != TokenType.Number) {
						break;
					}
					currentLength++;
				}
				break;
			}

			return _currentType;
		}
	}

	//	トークンの語句
	public char sign {
		get {
			return text[currentPoint];
		}
	}

	//	トークンの名称
	public string word {
		get {
			return text.Substring(currentPoint, currentLength);
		}
	}

	//	トークンの値
	public double number {
		get {
			// Tokens that do not start as a number give 0. Parsing uses the invariant culture, so
			// '.' is the decimal point whatever the locale.
			if (headSign[text[currentPoint]] == TokenType.Number) {
				return double.Parse(text.Substring(currentPoint, currentLength), System.Globalization.CultureInfo.InvariantCulture);
			} else {
				return 0;
			}
		}
	}

	public int currentIndex {
		get {
			return currentPoint;
		}
	}
}
