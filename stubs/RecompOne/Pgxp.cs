// Stand-in for the RecompOne runtime's PGXP geometry tracking (the engine is not served). Tracking
// feeds a renderer's precise vertices; with no renderer it is off and records nothing.
namespace RecompOne.Runtime.Pgxp;

public static class Pgxp
{
    public static bool CpuTracking => false;
}

public static class PgxpCpu
{
    public static void Const(int rt, uint value) { }
    public static void Lui(int rt, uint value) { }
    public static void Move(int rd, int rs, uint value) { }
    public static void Invalidate(int reg) { }
    public static void InvalidateMem(uint address, uint value) { }
    public static void Lw(int rt, uint address, uint value) { }
    public static void Lh(int rt, uint address, uint value) { }
    public static void Sw(int rt, uint address, uint value) { }
    public static void Sh(int rt, uint address, uint value) { }
    public static void Addi(int rt, int rs, int imm, uint result, uint rsValue) { }
    public static void Andi(int rt, int rs, int imm, uint result, uint rsValue) { }
    public static void Ori(int rt, int rs, int imm, uint result, uint rsValue) { }
    public static void Slti(int rt, int rs, int imm, uint result, uint rsValue) { }
    public static void Sltiu(int rt, int rs, int imm, uint result, uint rsValue) { }
    public static void Sll(int rd, int rt, int sa, uint result, uint rtValue) { }
    public static void Sra(int rd, int rt, int sa, uint result, uint rtValue) { }
    public static void Srl(int rd, int rt, int sa, uint result, uint rtValue) { }
    public static void Add(int rd, int rs, int rt, uint result, uint rsValue, uint rtValue) { }
    public static void Sub(int rd, int rs, int rt, uint result, uint rsValue, uint rtValue) { }
    public static void Slt(int rd, int rs, int rt, uint result, uint rsValue, uint rtValue) { }
    public static void Sltu(int rd, int rs, int rt, uint result, uint rsValue, uint rtValue) { }
    public static void Bitwise(int rd, int rs, int rt, uint result, uint rsValue, uint rtValue) { }
    public static void Mult(int rs, int rt, uint hi, uint lo, uint rsValue, uint rtValue, bool signed) { }
    public static void Div(int rs, int rt, uint hi, uint lo, uint rsValue, uint rtValue, bool signed) { }
    public static void Mfhi(int rd, uint value, uint hi) { }
    public static void Mflo(int rd, uint value, uint lo) { }
}
