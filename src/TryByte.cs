using UnityEngine;
using System.Runtime.InteropServices;

public class TryByte : MonoBehaviour
{

    /// <summary>
    /// Pack = 1 lays fields out with no padding between them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    [System.Serializable]
    struct TryStruct
    {
        public int tInt;
        /// <summary>
        /// The string field marshals as a pointer, so the bytes carry its address rather than the
        /// text; the array's 6 ints are laid out in place.
        /// </summary>
        public string str;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
        public int[] tIntL;
    }

    // Use this for initialization
    void Start()
    {
        TryStruct t = new TryStruct();
        t.tInt = 3;
        t.str = "121212121212121312312312312";
        t.tIntL = new int[] { 0, 1, 2, 3, 4, 5 };

        byte[] b = StructToBytes(t);
        string countStr = string.Empty;
        foreach (byte by in b)
        {
            // Joins the decimal values of each byte with no separator, so the printed text cannot
            // be split back into bytes.
            countStr += by;
        }
        print(countStr);

        TryStruct tb = (TryStruct)BytesToStruct(b, typeof(TryStruct));
        print(tb.tInt);
        print(tb.str);
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Copies a struct into a new byte array through unmanaged memory the size of the struct.
    /// </summary>
    public static byte[] StructToBytes(System.Object structObj)
    {
        //得到结构体的大小
        int size = Marshal.SizeOf(structObj);
        //创建byte数组
        byte[] bytes = new byte[size];

        //分配结构体大小的内存空间
        System.IntPtr structPtr = Marshal.AllocHGlobal(size);
        //将结构体拷到分配好的内存空间
        Marshal.StructureToPtr(structObj, structPtr, false);
        //从内存空间拷到byte数组
        Marshal.Copy(structPtr, bytes, 0, size);
        //释放内存空间
        Marshal.FreeHGlobal(structPtr);
        //返回byte数组
        return bytes;
    }

    /// <summary>
    /// Returns null when the array is shorter than the struct; extra bytes past the struct size are
    /// ignored.
    /// </summary>
    public static object BytesToStruct(byte[] Bytes, System.Type type)
    {
        //得到结构体的大小
        int size = Marshal.SizeOf(type);
        //byte数组长度小于结构体的大小
        if (size > Bytes.Length)
        {
            //返回空
            return null;
        }
        //分配结构体大小的内存空间
        System.IntPtr structPtr = Marshal.AllocHGlobal(size);
        //将byte数组拷到分配好的内存空间
        Marshal.Copy(Bytes, 0, structPtr, size);
        //将内存空间转换为目标结构体
        object obj = Marshal.PtrToStructure(structPtr, type);
        //释放内存空间
        Marshal.FreeHGlobal(structPtr);
        //返回结构体
        return obj;
    }
}
