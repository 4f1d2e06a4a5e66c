using System;
using evnerel.fusion;

namespace evnerel.Example
{
    /// <summary>
    /// Finds the point of the line x0 + x1 = 1, with x >= 0, that lies nearest the origin:
    /// minimize t subject to (t, x0, x1) in a quadratic cone, so t >= ||x||.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            using (Model M = new Model("example"))
            {
                Variable x = M.Variable("x", 2, Domain.GreaterThan(0.0));
                Variable t = M.Variable("t", 1, Domain.Unbounded());

                M.Constraint("line", Expr.Sum(x), Domain.EqualsTo(1.0));
                M.Constraint("norm", Expr.Vstack(t, x), Domain.InQCone());
                M.Objective("distance", ObjectiveSense.Minimize, t);

                M.Solve();

                double[] xl = x.Level();
                Console.WriteLine("x = [{0:F4}, {1:F4}]", xl[0], xl[1]);
                Console.WriteLine("t = {0:F4}", t.Level()[0]);
                Console.WriteLine("objective = {0:F4}", M.PrimalObjValue());
            }
        }
    }
}
