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

    // 波形点击引起的变化：1 可撤销的修改，2 撤销，3 恢复
    public enum ChangeTimeState
    {
        Other = 0,
        ClickWave = 1,
        Undo = 2,
        Redo = 3
    }

    // 当前检波区域
    public enum EPPTChartPart
    {
        EUp = 0,
        EDown = 1
    }

    // 检测方向
    public enum EDirection
    {
        EDirectionX = 0,
        EDirectionY = 1,
        EDirectionZ = 2
    }

    // 报告输出方式
    public enum EDrawType
    {
        ExportPrint,
        ExportBmp,
        ExportWmf,
        ExportWord
    }
}
