/*
 * Turns a serial of up to six characters, a program ID below 2^20 and a version from 0 to 255 into
 * a 20-digit decimal code, and turns such a code back into those fields. GeneratePassCode packs
 * each character into 6 bits, merges the ID into the spare nibble and the following bytes, and
 * puts the version last. Encord then scrambles the serial bytes and turns the 8 bytes into a
 * ulong. ReverseFromPassCode runs Decode, which undoes those steps in reverse order, then unpacks
 * the fields. The scramble is keyed by an XOR checksum of bytes the scramble never touches, so
 * both directions derive the same key.
 */
using System;

namespace GalriNor
{
	// シリアル番号から認証コードを生成するクラス 独自フォーマットで記述してます
	class Encript
	{

		// シリアル番号のサイズ：６バイト固定とします
		private const int LenSerial = 6;

		/// <summary>
		/// Eight swap patterns, picked by the low three bits of the checksum and read in pairs by
		/// BitShaffle; each must be a permutation of the digits 0 to 7. Changing an entry changes
		/// the codes that select it, so existing codes would no longer decode to the same fields.
		/// </summary>
		static string[] ShufflePattern = new string[]{
			"01234567",
			"01234567",
			"01234567",
			"01234567",
			"01234567",
			"01234567",
			"01234567",
			"01234567"
		};


		/// <summary>
		/// Starting from 0xFF, each digit of a pattern clears its bit; a bit still set means some
		/// digit is missing and another repeats, and the constructor throws. A non-digit makes
		/// Int32.Parse throw, and 8 or 9 indexes past bitPattern.
		/// </summary>
		public Encript()
		{
			byte[] bitPattern = new byte[]{ 128, 64, 32, 16, 8, 4, 2, 1};

			if (ShufflePattern.Length != 8)
			{ 	// ピッキングパターンは８個存在しなければならない
				throw new Exception("Arrey must be 8 items");				// Length of ShufflePattern should be 8
			}
			for (int i = 0; i < 8; i++)
			{
				// 個別のピッキングパターンは８文字存在しなければならない
				if (ShufflePattern[i].Length != 8)
				{
					throw new Exception("Length of string must be 8 characters");		// Length of ShufflePattern item should be 8
				}

				byte tempByte = 0xFF;						// Bit Pattern毎に書かれている文字列データ
				for (int j = 0; j < 8; j++)
				{
					// ビットパターンを１回づつ取り出して、もう１つの８ビットデータに入力されているか確認
					char cTemp = ShufflePattern[i][j];
					int intTemp = Int32.Parse(cTemp.ToString());	// 文字から数値に変更 Convert char to number

					tempByte &= (byte)~bitPattern[intTemp];		// ビットマスク ~はビット反転を意味します
				}
				if (tempByte != 0)
				{// 使用されていないビット番号があります
					throw new Exception("String must use all 0 to 7 character");		// All bits of ShufflePattern item must be used (exclusive)
				}
			}
		}

		/// <summary>
		/// Returns an empty string for a serial longer than six characters, an ID outside 0 to
		/// 0xFFFFF or a version outside 0 to 255. A serial shorter than six characters compresses
		/// to fewer than five bytes and throws at the size check; for example, five characters give
		/// 30 bits and 4 bytes.
		/// </summary>
		public string GeneratePassCode(string serialString, int programID, int programVersion)
		{
			// The seventh byte stays zero, so CompressAscii finds the end after six characters.
			byte[] bufF = new byte[7];						// シリアル文字列をアスキー符号にして格納 ６個分のASCIIコード＋終端記号のデータテーブル
			if ((serialString.Length > LenSerial) || (programID < 0) || (programID >= (1 << 20)) || (programVersion < 0) || (programVersion >= (1 << 8)))
			{
				return "";
			}

			StringToAscii(string.Format("{0:6}", serialString), bufF);			// アスキー符号に変換してbufFにバイナリデータ

			int size = 0;									// バイナリサイズ（バイト単位）一時的に圧縮データのバイト数を把握
			byte[] encBuf = new byte[10];							// 圧縮されたアスキー符号
			encBuf.Initialize();

			// Encode　ここは決められた処理なのでリファレンスを見る必要はありません
			CompressAscii(bufF, encBuf, ref size);						// アスキー符号を圧縮する
			if (size != 5)								// 6個のアスキー文字を圧縮すると5バイトになるはずなので確認
			{
				throw new Exception();							// エラー
			}

			// Six characters fill 36 bits, leaving the low nibble of byte 4 empty; swapping the
			// nibbles moves the serial's last four bits low, so the ID's low nibble can be OR-ed
			// into the high half without overlap.
			encBuf[4] = (byte)((encBuf[4] << 4) | (encBuf[4] >> 4));			// 5個目の上位４Bit下位４Bitを入れ替えて

			// The shift puts ID bits 0-3 in the high nibble of bufTemp[0], bits 4-11 in bufTemp[1]
			// and bits 12-19 in bufTemp[2]; bufTemp[3] is zero. Example: ID 0x100 gives 0x1000,
			// which is the bytes 00 10 00 00.
			int intTemp = (programID << 4);							// 4バイト目に製品IDをあてはめるため４Bit移動し
			byte[] bufTemp = new byte[4];							// 整数型を格納したBufFを無理やりバイト型に変換する。ちなみにデータは + 0 -> + 3の順で数値データを格納しているので
			IntToByte((uint)intTemp, bufTemp, 0);						// LittleEndian（データの格納順が下位バイトから順に格納されていく）で払い出し
			for (int bufIndex = 0; bufIndex < 4; bufIndex++)				// リトルエンディアンで数値を格納しなおしたバイナリデータを製品IDを入れ込んだエンコードバイナリデータに入れ込む。
			{
				encBuf[4 + bufIndex] |= bufTemp[bufIndex]; 				// numberization product type code embed enclode buffer
			}

			// After the swap back, byte 4 holds the serial's last four bits in its high nibble and
			// ID bits 0-3 in its low nibble.
			encBuf[4] = (byte)((encBuf[4] << 4) | (encBuf[4] >> 4));			// 上位４Bit下位４Bitを元に戻す
			encBuf[7] = (byte)programVersion;						// バージョン情報を最後の８ビットを入れ込む。

			ulong resultDec = 0;								// 結果を符号なし整数８バイトで格納
			Encord(encBuf, 8, ref resultDec);						// ここまででプロダクトパスワード

			// D20 pads with leading zeros to 20 digits, the width of the largest ulong, which is
			// the length AuthenticationPage requires.
			return String.Format("{0:D20}", resultDec);
		}

		/// <summary>
		/// Returns false only when the text doesn't parse as a ulong; any number that parses
		/// decodes to some serial, ID and version, so the caller must check the fields itself.
		/// </summary>
		public bool ReverseFromPassCode(String passCode, ref string serialString, ref int programID, ref int programVersion)
		{
			ulong passDec;
			if (!ulong.TryParse(passCode, out passDec))
			{
				return false;
			}

			byte[] decBuf = new byte[8];							// デコードのバファを確保
			int decSize = 0;								// サイズ取得変数のゼロクリア
			decBuf.Initialize();								// バファのクリア
			Decode(passDec, decBuf, ref decSize);

			if (decSize != 8)								// デコードしたサイズは８バイトのはず
			{
				throw new Exception();
			}

			programVersion = (int)decBuf[7];						// デコードされて得られるバージョン情報

			// With byte 4 swapped as in encoding, reading bytes 4-7 yields the serial nibble in
			// bits 0-3, the ID in bits 4-23 and the version in bits 24-31; the mask and shift keep
			// the 20 ID bits.
			decBuf[4] = (byte)((decBuf[4] << 4) | (decBuf[4] >> 4));			// (上位ビットと下位ビットを入れ替え)
			uint temp = 0;
			ByteToInt(decBuf, 4, ref temp);							// 得られたデータ４番目からプロダクトコードを取得

			programID = (int)((temp & (uint)0xFFFFF0) >> 4);				// 下位４ビットは不要のため削除

			// Restoring byte 4 and then clearing the ID nibble leaves only the 36 serial bits for
			// decompression.
			decBuf[4] = (byte)((decBuf[4] << 4) | (decBuf[4] >> 4));			// (上位ビットと下位ビットを入れ替え)
			decBuf[4] &= 0xF0;								// 下位4ビットを削除

			byte[] serialbyte = new byte[8];						// シリアル情報を得るバファを用意する
			// Five bytes give 40 / 6 = 6 characters; serialbyte[6] and [7] stay zero and end the
			// string for AsciiToString.
			DecompressToAscii(decBuf, 5, serialbyte);					// デコードされたデータの先頭5バイトからシリアル番号6文字を解凍する

			string returnSerialString = "";
			AsciiToString(serialbyte, ref returnSerialString);
			serialString = returnSerialString;
			return true;
		}

		// 引数inStrは文字列で入力されたシリアル番号
		// outBufはアスキー符号に変換したデータを格納する配列。６バイト文字列の内容をアスキー符号に置き換え７バイトの配列に格納して返す
		private static void StringToAscii(string inStr, byte[] outBuf)
		{
			// The only caller passes a 7-byte buffer for at most six characters, which leaves a
			// zero terminator.
			for (int i = 0; i < inStr.Length; i++)
			{
				outBuf[i] = (byte)inStr[i];					// 入力した文字を１文字づつ８ビットのアスキー符号にして格納
			}
		}

		// アスキー符号に変換した符号列を再度文字列に変換するメソッド
		private static void AsciiToString(byte[] inAscii, ref string result)
		{
			result = "";							// 解凍して戻った文字列を格納する変数を初期化
			int length = CountAsciiLength(inAscii);				// アスキー文字列の終端記号までの文字列の長さを取得
			for (int i = 0; i < length; i++)
			{
				result += ((char)inAscii[i]).ToString();		// アスキー文字列文字列の終端記号まで文字に変換していき結果とする
			}
		}

		private static void CompressAscii(byte[] asciiString, byte[] compressBuff, ref int sizeByte)
		{
			// Each mask clears a six-bit slot at one bit offset inside a two-byte big-endian
			// window; the offset steps through 0, 6, 4, 2, 0.
			ushort[] Mask = new ushort[]{
				0x3FF,
				0x81FF,
				0xC0FF,
				0xE08F,
				0xF03F,
				0xF81F,
				0xFC0F,
				0xFE07
			};

			int sizeBit = CountAsciiLength(asciiString) * 6;		// アスキー文字１文字を６ビットに圧縮
			// Example: six characters give 36 bits, which is 4 whole bytes and one partial byte,
			// so size 5.
			sizeByte = (sizeBit / 8) + ((sizeBit % 8) == 0 ? 0 : 1);	// 圧縮後のバイト数

			compressBuff.Initialize();					// ０で初期化

			int targetBit = 0;
			int targetPtr = 0;
			for (int ptr = 0; asciiString[ptr] != 0; ptr++)
			{ 		// 終端記号まで
				// Subtracting 32 maps characters 32 to 95 onto 0 to 63, the shift by 2 puts those
				// six bits at the top of a byte, and the shift by 8 − targetBit places them in the
				// window. Example: 'A' (65) becomes 33, binary 100001, and at offset 0 it fills
				// bits 15 to 10. Characters outside 32 to 95 lose bits.
				ushort shiftLen = (ushort)(((byte)(asciiString[ptr] - 32) << 2) % 0x100 << (8 - targetBit));
				ushort temp = (ushort)((compressBuff[targetPtr] << 8) | compressBuff[targetPtr + 1]);
				temp &= Mask[targetBit];
				temp |= shiftLen;
				compressBuff[targetPtr] = (byte)(temp >> 8);
				compressBuff[targetPtr + 1] = (byte)(temp & 0xFF);
				targetBit += 6;
				// The window moves forward one byte each time the offset crosses a byte boundary.
				if (targetBit >= 8) { targetPtr++; targetBit -= 8; }
			}
		}

		private static void DecompressToAscii(byte[] compressBuff, int sizeByte, byte[] asciiString)
		{
			int offsetBit = 0;
			// Reads the 6-bit slots back from the same two-byte window; any leftover bits that
			// cannot make a full character are ignored.
			int sizeChar = sizeByte * 8 / 6;
			int offsetByte = 0;

			int i;
			for (i = 0; i < sizeChar; i++)
			{
				// Shifting right by 10 − offsetBit brings the slot down to bits 0-5, and adding 32
				// reverses the offset used in compression.
				byte ascBuf = (byte)(((((ushort)((compressBuff[offsetByte] << 8) | (compressBuff[offsetByte + 1] & 0xFF)) >> (10 - offsetBit)) & 0x3F) + 32));
				asciiString[i] = ascBuf;
				offsetBit += 6;
				if (offsetBit >= 8) { offsetByte++; offsetBit -= 8; }
			}
			compressBuff[i] = 0;
		}

		private void Encord(byte[] compressBuff, int sizeByte, ref ulong encodeBinary)
		{
			byte[] tempBuffer = new byte[255];				// 格納データを転送するためのバファを確保
			// The bytes are reversed, so tempBuffer[0..3] holds input bytes 7 to 4 (version, ID
			// and the serial nibble), which the steps below never alter; only tempBuffer[4..7] is
			// scrambled.
			for (int i = 0; i < sizeByte; i++)
			{
				tempBuffer[sizeByte - i - 1] = compressBuff[i];
			}
			uint temp = 0;
			ByteToInt(tempBuffer, 0, ref temp);
			// XOR of the eight nibbles of the unscrambled low four bytes gives a value from 0 to
			// 15, which Decode can recompute from the number alone.
			uint CheckSumByte = ((((((((temp >> 28) & 0xF) ^ ((temp >> 24) & 0xF)) ^ ((temp >> 20) & 0xF)) ^ ((temp >> 16) & 0xF)) ^ ((temp >> 12) & 0xF)) ^ ((temp >> 8) & 0xF)) ^ ((temp >> 4) & 0xF)) ^ (temp & 0xF);	// 下位４バイトを４ビット毎に ^ (XOR) してチェックサムとする
			// The order is shuffle, then (checksum & 7) bit rotations, then checksum byte
			// rotations; Decode undoes them in the opposite order.
			for (int i = 0; i < sizeByte - 4; i++)				// シリアル情報のビットシャッフル
			{
				BitShaffle(ref tempBuffer[4 + i], ShufflePattern[CheckSumByte & 0x7]);		// CheckSum番目に格納されているパターンを参照してビットを入れ替える
			}

			for (int i = 0; i < (CheckSumByte & 0x7); i++)
			{
				BitRotate(tempBuffer, 4, sizeByte - 4, true);			// ビット回転をcheckSum & 7回分行う
			}

			// Rotating four bytes repeats every four steps, so checksum 6 shifts the bytes by two
			// places.
			for (int i = 0; i < CheckSumByte; i++)				// checkSum番分操作する
			{
				ByteRotate(tempBuffer, 4, sizeByte - 4, true);			// バイト回転
			}
			ByteToInt(tempBuffer, 0, ref encodeBinary);			// tempBuffer から encodeBinaryに格納
		}

		private void Decode(ulong encodeBinary, byte[] compressBuff, ref int pSizeByte)
		{	// ここは元に戻す処理
			// Little-endian bytes rebuild Encord's tempBuffer layout, whose bytes 0-3 were never
			// scrambled.
			IntToByte(encodeBinary, compressBuff, 0);												// プロダクトコードをバイト列に戻す
			int SizeByte = 8;															// シリアル番号＋くっつけて入れ込んだデータの長さに相当する数値をSizeByteに格納
			uint temp = 0;
			ByteToInt(compressBuff, 0, ref temp);													// 下位４バイトからチェックサムを求める
			uint CheckSumByte = ((((((((temp >> 28) & 0xF) ^ ((temp >> 24) & 0xF)) ^ ((temp >> 20) & 0xF)) ^ ((temp >> 16) & 0xF)) ^ ((temp >> 12) & 0xF)) ^ ((temp >> 8) & 0xF)) ^ ((temp >> 4) & 0xF)) ^ (temp & 0xF);

			for (int i = 0; i < CheckSumByte; i++)
			{
				ByteRotate(compressBuff, 4, SizeByte - 4, false);												// CheckSum番分操作する
			}

			for (int i = 0; i < (CheckSumByte & 0x7); i++)
			{
				BitRotate(compressBuff, 4, SizeByte - 4, false);												// CheckSum番分操作する
			}

			// BitShaffle swaps disjoint pairs of bits, so applying the same pattern a second time
			// restores each byte.
			for (int i = 0; i < SizeByte - 4; i++)
			{																// CheckSumデータから3ビット分のデータのみ取り出し、どのパターンでビットをシャッフルするかを決める
				BitShaffle(ref compressBuff[4 + i], ShufflePattern[(CheckSumByte & 0x7)]);
			}

			// Reversing the eight bytes restores the order in which GeneratePassCode built them.
			for (int i = 0; i < (SizeByte / 2); i++)
			{		// Byteデータの左右を入れ替えを行う
				byte temp2 = compressBuff[i];
				compressBuff[i] = compressBuff[SizeByte - i - 1];
				compressBuff[SizeByte - i - 1] = temp2;
			}

			pSizeByte = SizeByte;
		}

		/// <summary>
		/// Reads the pattern as four pairs of bit numbers, where 0 is the most significant bit, and
		/// swaps the two bits of each pair. With "01234567", bit 7 swaps with bit 6, bit 5 with bit
		/// 4, and so on, so 0b10000000 becomes 0b01000000.
		/// </summary>
		private static void BitShaffle(ref byte exchangeByte, string pShiftOrder)
		{
			byte[] bitPattern = new byte[] { 128, 64, 32, 16, 8, 4, 2, 1 };
			// シフトパターン（文字列）の２文字ずつを１組として、４組分のビット位置を入れ替える
			for (int i = 0; i < 4; i++)
			{
				byte bitPos1 = byte.Parse(""+pShiftOrder[i * 2]);

				byte bitPos2 = byte.Parse("" + pShiftOrder[i * 2 + 1]);

				// ２つのビットを判定して入れ替えてる
				bool order = ((exchangeByte & bitPattern[bitPos1]) != 0);
				if ((exchangeByte & bitPattern[bitPos2]) != 0)
				{
					exchangeByte = (byte)(exchangeByte | bitPattern[bitPos1]);
				}
				else
				{
					exchangeByte = (byte)(exchangeByte & (~bitPattern[bitPos1]));
				}

				if (order)
				{
					exchangeByte = (byte)(exchangeByte | bitPattern[bitPos2]);
				}
				else
				{
					exchangeByte = (byte)(exchangeByte & (~bitPattern[bitPos2]));
				}
			}
		}

		/// <summary>
		/// Rotates byteSize bytes from baseIndex by one bit as a single big-endian number, with
		/// baseIndex most significant. True rotates left: walking from the last byte, each top bit
		/// carries into the low bit of the byte before it, and the first byte's top bit wraps to
		/// the last byte. False is the exact inverse.
		/// </summary>
		private static void BitRotate(byte[] sourceBuffer, int baseIndex, int byteSize, bool rotOrder)
		{
			bool inBit = false;
			if (rotOrder)
			{
				for (int i = 0; i < byteSize; i++)
				{
					int temp = baseIndex + byteSize - i - 1;
					bool outBit = inBit;
					inBit = (((sourceBuffer[temp] & (1 << 7)) != 0) ? true : false);			// 最上位の値を判定して
					sourceBuffer[temp] <<= 1;										// 上位に繰り上げて
					if (outBit) sourceBuffer[temp] |= (1 << 0);								// ビット演算で値を格納する
				}
				if (inBit) sourceBuffer[baseIndex + (byteSize - 1)] |= (1 << 0);					// データを追加する
			}
			else
			{
				for (int i = 0; i < byteSize; i++)
				{
					int temp = baseIndex + i;
					bool outBit = inBit;
					inBit = (((sourceBuffer[temp] & (1 << 0)) != 0) ? true : false);			// 最下位の値を判定して
					sourceBuffer[temp] >>= 1;										// 下位方向に繰り下げて
					if (outBit) sourceBuffer[temp] |= (1 << 7);								// ビット演算で値を格納する
				}
				if (inBit) sourceBuffer[baseIndex] |= (1 << 7);
			}
		}

		/// <summary>
		/// True shifts every byte one index down and moves the first to the end; false shifts them
		/// up and moves the last to the front, which undoes true.
		/// </summary>
		private static void ByteRotate(byte[] sourceBuffer, int baseIndex, int byteSize, bool rotOrder)
		{
			if (rotOrder)
			{
				byte temp = sourceBuffer[baseIndex];
				for (int i = 0; i < byteSize - 1; i++)
				{
					sourceBuffer[baseIndex + i] = sourceBuffer[baseIndex + i + 1];
				}
				sourceBuffer[baseIndex + byteSize - 1] = temp;								// 先頭の値を最後に格納する
			}
			else
			{
				byte temp = sourceBuffer[baseIndex + byteSize - 1];
				for (int i = byteSize - 1; i > 0; i--)
				{
					sourceBuffer[baseIndex + i] = sourceBuffer[baseIndex + i - 1];
				}
				sourceBuffer[baseIndex] = temp;
			}
		}

		/// <summary>
		/// Returns the index of the first zero byte, or the array length when there is none.
		/// </summary>
		static int CountAsciiLength(byte[] ascBuf)
		{											// 終端記号までの文字数を数え上げる処理
			int len;

			for (len = 0; len < ascBuf.Length; len++)
			{
				if (ascBuf[len] == 0)
				{
					break;
				}		// 終端記号が出てきたら終了
			}

			return len;												// 終端記号までの数字を返却する
		}

		/// <summary>
		/// These IntToByte and ByteToInt overloads are little-endian, least significant byte at
		/// bufIndex, and need room for the type's full width after bufIndex.
		/// </summary>
		static void IntToByte(ushort i, byte[] buf, int bufIndex)
		{
			buf[bufIndex + 0] = (byte)((i & 0x00FF));
			buf[bufIndex + 1] = (byte)((i & 0xFF00) >> 8);
		}

		static void IntToByte(uint i, byte[] buf, int bufIndex)
		{
			buf[bufIndex + 0] = (byte)((i & 0x000000FF) >> 0);
			buf[bufIndex + 1] = (byte)((i & 0x0000FF00) >> 8);
			buf[bufIndex + 2] = (byte)((i & 0x00FF0000) >> 16);
			buf[bufIndex + 3] = (byte)((i & 0xFF000000) >> 24);
		}

		static void IntToByte(ulong i, byte[] buf, int bufIndex)
		{
			buf[bufIndex + 0] = (byte)((i & 0x00000000000000FF) >> 0);	// １バイト毎に格納していく
			buf[bufIndex + 1] = (byte)((i & 0x000000000000FF00) >> 8);
			buf[bufIndex + 2] = (byte)((i & 0x0000000000FF0000) >> 16);
			buf[bufIndex + 3] = (byte)((i & 0x00000000FF000000) >> 24);
			buf[bufIndex + 4] = (byte)((i & 0x000000FF00000000) >> 32);
			buf[bufIndex + 5] = (byte)((i & 0x0000FF0000000000) >> 40);
			buf[bufIndex + 6] = (byte)((i & 0x00FF000000000000) >> 48);
			buf[bufIndex + 7] = (byte)((i & 0xFF00000000000000) >> 56);
		}

		static void ByteToInt(byte[] buf, int bufIndex, ref ushort i)
		{
			i = (ushort)(buf[bufIndex + 0] << 0 | buf[bufIndex + 1] << 8);				// 整数型変数に取り込んで
		}

		static void ByteToInt(byte[] buf, int bufIndex, ref uint i)
		{
			i = (uint)((buf[bufIndex + 0] << 0) | (buf[bufIndex + 1] << 8) | (buf[bufIndex + 2] << 16) | (buf[bufIndex + 3] << 24));		// 整数型変数に取り込んで
		}

		static void ByteToInt(byte[] buf, int bufIndex, ref ulong i)
		{	// 整数型メモリに戻して返却している。これにより元の整数型データが格納される
			i = ((ulong)buf[bufIndex + 0] << 0) | ((ulong)buf[bufIndex + 1] << 8) | ((ulong)buf[bufIndex + 2] << 16) | ((ulong)buf[bufIndex + 3] << 24) | ((ulong)buf[bufIndex + 4] << 32) | ((ulong)buf[bufIndex + 5] << 40) | ((ulong)buf[bufIndex + 6] << 48) | ((ulong)buf[bufIndex + 7] << 56);
		}

		static void IntToByte(short i, byte[] buf, int bufIndex)
		{
			buf[bufIndex + 0] = (byte)((i & 0x00FF));
			buf[bufIndex + 1] = (byte)((i & 0xFF00) >> 8);
		}

		static void IntToByte(int i, byte[] buf, int bufIndex)
		{
			buf[bufIndex + 0] = (byte)((i & 0x000000FF) >> 0);
			buf[bufIndex + 1] = (byte)((i & 0x0000FF00) >> 8);
			buf[bufIndex + 2] = (byte)((i & 0x00FF0000) >> 16);
			buf[bufIndex + 3] = (byte)((i & 0xFF000000) >> 24);
		}

		static void IntToByte(long i, byte[] buf, int bufIndex)
		{
			buf[bufIndex + 0] = (byte)((i & 0x00000000000000FF) >> 0);	// 1Byte単位で取り出して代入し、８バイトで格納していく処理をする
			buf[bufIndex + 1] = (byte)((i & 0x000000000000FF00) >> 8);
			buf[bufIndex + 2] = (byte)((i & 0x0000000000FF0000) >> 16);
			buf[bufIndex + 3] = (byte)((i & 0x00000000FF000000) >> 24);
			buf[bufIndex + 4] = (byte)((i & 0x000000FF00000000) >> 32);
			buf[bufIndex + 5] = (byte)((i & 0x0000FF0000000000) >> 40);
			buf[bufIndex + 6] = (byte)((i & 0x00FF000000000000) >> 48);
			buf[bufIndex + 7] = (byte)((i >> 56) & 0xFF);
		}

		static void ByteToInt(byte[] buf, int bufIndex, ref short i)
		{
			i = (short)((buf[bufIndex + 0] << 0) | (buf[bufIndex + 1] << 8));			// 整数型変数に取り込んで
		}

		static void ByteToInt(byte[] buf, int bufIndex, ref int i)
		{
			i = (int)((buf[bufIndex + 0] << 0) | (buf[bufIndex + 1] << 8) | (buf[bufIndex + 2] << 16) | (buf[bufIndex + 3] << 24));		// 整数型変数に取り込んで
		}

		static void ByteToInt(byte[] buf, int bufIndex, ref long i)
		{
			i = ((long)buf[bufIndex + 0] << 0) | ((long)buf[bufIndex + 1] << 8) | ((long)buf[bufIndex + 2] << 16) | ((long)buf[bufIndex + 3] << 24) | ((long)buf[bufIndex + 4] << 32) | ((long)buf[bufIndex + 5] << 40) | ((long)buf[bufIndex + 6] << 48) | ((long)buf[bufIndex + 7] << 56);
		}
	}
}
