namespace TorreDex
{
    // 数据文件类型，与文件扩展名一致
    public enum EFileType
    {
        PPM,
        PPX,
        SWT
    }

    // 文字对齐方式，顺序与 StringAlignment (Near, Center, Far) 对应
    public enum ETextAlign
    {
        Left,
        Center,
        Right
    }
}
