/*
 * Keeps linked-list records in unmanaged memory and converts UTF-8 text into a caller's
 * wide-character buffer. A list is made by CreateLinkedList, reset by InitLinkedList, filled
 * through Add2LinkedList, walked by position and released by DeleteLinkedList.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1
{
	internal static unsafe LinkedListRec* CreateLinkedList()
	{
		// On allocation failure the caller gets a null pointer instead of a record.
		LinkedListRec* list = (LinkedListRec*)malloc(16U);
		LinkedListRec* result;
		if (list == null)
		{
			result = (LinkedListRec*)System.IntPtr.Zero;
		}
		else
		{
			// No head and a zero count are what PositionInListAbsolut treats as an empty list.
			list->head_fd = 0;
			list->cur_fd = 0;
			list->type_fd = 0;
			list->itemNumber_fd = 0;
			result = list;
		}
		return result;
	}

	internal static unsafe void InitLinkedList(LinkedListRec* list)
	{
		if (list != null)
		{
			list->head_fd = 0;
			list->cur_fd = 0;
			list->type_fd = 0;
			list->itemNumber_fd = 0;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool Add2LinkedList(LinkedListRec* list, ListPosition Pos, void* data, int datatype)
	{
		return Add2LinkedListPlusOptData(list, Pos, data, null, datatype);
	}

	internal static unsafe int GetListItemNumbers(LinkedListRec* list)
	{
		return list->itemNumber_fd;
	}

	/// <summary>
	/// Counts from 1 by stepping forward from the start. Pos 0 or 1 gives the first item, Pos 3
	/// steps twice, and Pos above the count jumps to the end.
	/// </summary>
	internal static unsafe ListPosition PositionInListAbsolut(LinkedListRec* list, uint Pos)
	{
		if (list == null)
		{
			return ListPosition.ListEnd;
		}
		if (list->head_fd == 0)
		{
			return ListPosition.ListEnd;
		}
		ListPosition result = PositionInList(list, ListPosition.ListStart);
		if (Pos > (uint)list->itemNumber_fd)
		{
			return PositionInList(list, ListPosition.ListEnd);
		}
		if (2U <= Pos)
		{
			uint steps = Pos - 1U;
			do
			{
				result = PositionInList(list, ListPosition.Forward);
				steps -= 1U;
			}
			while (steps > 0U);
		}
		return result;
	}

	internal static unsafe void DeleteLinkedList(LinkedListRec* list)
	{
		free(list);
	}

	internal static unsafe int ConvertUtf8ToWideChar(sbyte* utf8, char* wcharString, int wcharLen)
	{
		// A null buffer with length 0 asks only for the needed length, terminator included.
		int length = MultiByteToWideChar(65001U, 0U, utf8, -1, null, 0);
		if (length > wcharLen)
		{
			// The whole text is converted, then cut: for example, needing 10 with wcharLen 8 gives 7
			// characters and the terminator.
			char[] whole = new char[length];
			fixed (char* all = whole)
			{
				MultiByteToWideChar(65001U, 0U, utf8, -1, all, length);
			}
			length = wcharLen - 1;
			Marshal.Copy(whole, 0, (IntPtr)wcharString, length);
			wcharString[length] = '\0';
			return 0;
		}
		MultiByteToWideChar(65001U, 0U, utf8, -1, wcharString, length);
		return 0;
	}

}
