/*
 * Reads and sets single bits, by bit index, in a byte array, an int or a long. An index out of
 * range makes the getters return false and the setters return the value unchanged or report false.
 */
using UnityEngine;


public class BitOperator
{
	public static bool GetBitFlag(byte[] btArray, int iIndex)
	{
		if(btArray == null)
		{
			return false;
		}
		
		if(iIndex >= btArray.Length * 8 || iIndex < 0)
		{
			return false;
		}
		
		// Bit i lives in byte i >> 3 at position i % 8, lowest bit first; index 10 reads byte 1
		// with mask 0x04.
		byte nCheck = (byte)(1 << (iIndex % 8));
		if((nCheck & btArray[iIndex >> 3]) == nCheck)
		{
			return true;
		}
		else
		{
			return false;
		}
	}

	public static bool GetBitFlag(int nValue, int iIndex)
	{
		if(iIndex > sizeof(int) * 8 - 1)
		{
			return false;
		}
		
		int nCheck = 1 << iIndex;
		if((nCheck & nValue) == nCheck)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// The int is passed by value, so the caller must store the returned result.
	/// </summary>
	public static int SetBitFlag(int nValue, int iIndex, bool bFlag)
	{
		if(iIndex > sizeof(int) * 8 - 1)
		{
			return nValue;
		}
		
		if(bFlag == true)
		{
			nValue |= (1 << iIndex);
		}
		else
		{
			nValue &= ~(1 << iIndex);
		}
		return nValue;
	}

	public static bool GetBitFlag(long lValue, int iIndex)
	{
		if(iIndex > sizeof(long) * 8 - 1)
		{
			return false;
		}
		
		// The cast keeps the shift in 64 bits, so indices 32 to 63 reach the upper half.
		long nCheck = (long)1 << iIndex;
		if((nCheck & lValue) == nCheck)
		{
			return true;
		}
		else
		{
			return false;
		}
	}
	
	public static long SetBitFlag(long lValue, int iIndex, bool bFlag)
	{
		if(iIndex > sizeof(long) * 8 - 1)
		{
			return lValue;
		}
		
		if(bFlag == true)
		{
			lValue |= ((long)1 << iIndex);
		}
		else
		{
			lValue &= ~((long)1 << iIndex);
		}
		return lValue;
	}
	
	
	/// <summary>
	/// Changes the array in place and returns true only when the index was in range.
	/// </summary>
	public static bool SetBitFlag(byte[] btArray, int iIndex, bool bFlag)
	{
		if(btArray == null)
		{
			return false;
		}
		
		if(iIndex >= btArray.Length * 8 || iIndex < 0)
		{
			return false;
		}
		
		byte nCheck = (byte)(1 << (iIndex % 8));
		if(bFlag == true)
		{
			btArray[iIndex >> 3] |= nCheck;
		}
		else
		{
			btArray[iIndex >> 3] &= (byte)~nCheck;
		}
		return true;
	}
}
