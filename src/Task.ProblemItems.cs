using System;

namespace evnerel
{
    public partial class Task
    {
        /// <summary>
        /// Obtains the number of variables.
        /// </summary>
        public int getnumvar()
        {
            lock (this)
            {
                int numvar;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getnumvar(task, out numvar);
                handle_res(res);
                return numvar;
            }
        }
        /// <summary>
        /// Obtains the number of constraints.
        /// </summary>
        public int getnumcon()
        {
            lock (this)
            {
                int numcon;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getnumcon(task, out numcon);
                handle_res(res);
                return numcon;
            }
        }
        /// <summary>
        /// Obtains the number of cones.
        /// </summary>
        public int getnumcone()
        {
            lock (this)
            {
                int numcone;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getnumcone(task, out numcone);
                handle_res(res);
                return numcone;
            }
        }
        /// <summary>
        /// Obtains the number of semidefinite variables.
        /// </summary>
        public int getnumbarvar()
        {
            lock (this)
            {
                int numbarvar;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getnumbarvar(task, out numbarvar);
                handle_res(res);
                return numbarvar;
            }
        }
        /// <summary>
        /// Obtains the dimension of a semidefinite variable.
        /// </summary>
        /// <param name="j">Index of the semidefinite variable.</param>
        public int getdimbarvarj(int j)
        {
            lock (this)
            {
                int dimbarvarj;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getdimbarvarj(task, j, out dimbarvarj);
                handle_res(res);
                return dimbarvarj;
            }
        }
        /// <summary>
        /// Appends a number of variables to the optimization task.
        /// </summary>
        /// <param name="num">Number of variables which should be appended.</param>
        public void appendvars(int num)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_appendvars(task, num);
                handle_res(res);
            }
        }
        /// <summary>
        /// Appends a number of constraints to the optimization task.
        /// </summary>
        /// <param name="num">Number of constraints which should be appended.</param>
        public void appendcons(int num)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_appendcons(task, num);
                handle_res(res);
            }
        }
        /// <summary>
        /// Appends semidefinite variables, one per entry of dim.
        /// </summary>
        /// <param name="dim">Dimensions of the new semidefinite variables.</param>
        public void appendbarvars(int[] dim)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (dim == null) throw new NullArrayException("Array argument \"dim\" may not be null");

                res = MSK_XX_appendbarvars(task, dim.Length, dim);
                handle_res(res);
            }
        }
        /// <summary>
        /// Appends cones, one per entry of ct, whose members are consecutive variables from j on.
        /// </summary>
        /// <param name="ct">Types of the cones.</param>
        /// <param name="conepar">Cone parameters (unused).</param>
        /// <param name="nummem">Number of members of each cone.</param>
        /// <param name="j">Index of the first variable in the first cone.</param>
        public void appendconesseq(conetype[] ct, double[] conepar, int[] nummem, int j)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (ct == null) throw new NullArrayException("Array argument \"ct\" may not be null");

                if (conepar == null) throw new NullArrayException("Array argument \"conepar\" may not be null");

                if (nummem == null) throw new NullArrayException("Array argument \"nummem\" may not be null");

                // The count is taken from ct, and the other arrays must have the same length.
                if (conepar.Length != ct.Length) throw new ArrayLengthException("appendconesseq", "conepar");

                if (nummem.Length != ct.Length) throw new ArrayLengthException("appendconesseq", "nummem");

                res = MSK_XX_appendconesseq(task, ct.Length, ct, conepar, nummem, j);
                handle_res(res);
            }
        }
        /// <summary>
        /// Appends a general sparse symmetric matrix to the vector E of symmetric matrices.
        /// </summary>
        /// <param name="dim">Dimension of the symmetric matrix.</param>
        /// <param name="subi">Row subscripts of the lower triangular entries.</param>
        /// <param name="subj">Column subscripts of the lower triangular entries.</param>
        /// <param name="valij">Values of the entries.</param>
        /// <returns>Index of the matrix in E.</returns>
        public long appendsparsesymmat(int dim, int[] subi, int[] subj, double[] valij)
        {
            lock (this)
            {
                long idx;
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (subi == null) throw new NullArrayException("Array argument \"subi\" may not be null");

                if (subj == null) throw new NullArrayException("Array argument \"subj\" may not be null");

                if (valij == null) throw new NullArrayException("Array argument \"valij\" may not be null");

                if (subj.Length != subi.Length) throw new ArrayLengthException("appendsparsesymmat", "subj");

                if (valij.Length != subi.Length) throw new ArrayLengthException("appendsparsesymmat", "valij");

                res = MSK_XX_appendsparsesymmat(task, dim, subi.Length, subi, subj, valij, out idx);
                handle_res(res);
                return idx;
            }
        }
        /// <summary>
        /// Changes the bound for either one constraint or one variable.
        /// </summary>
        /// <param name="accmode">Defines whether the bound for a constraint or a variable is changed.</param>
        /// <param name="i">Index of the constraint or variable.</param>
        /// <param name="bk">New bound key.</param>
        /// <param name="bl">New lower bound.</param>
        /// <param name="bu">New upper bound.</param>
        public void putbound(accmode accmode, int i, boundkey bk, double bl, double bu)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_putbound(task, accmode, i, bk, bl, bu);
                handle_res(res);
            }
        }
        /// <summary>
        /// Changes the bounds of the constraints or variables first to last-1.
        /// </summary>
        /// <param name="con">Defines whether constraints or variables are changed.</param>
        /// <param name="first">First index in the sequence.</param>
        /// <param name="last">Last index plus 1 in the sequence.</param>
        /// <param name="bk">New bound keys.</param>
        /// <param name="bl">New lower bounds.</param>
        /// <param name="bu">New upper bounds.</param>
        public void putboundslice(accmode con, int first, int last, boundkey[] bk, double[] bl, double[] bu)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (bk == null) throw new NullArrayException("Array argument \"bk\" may not be null");

                if (bl == null) throw new NullArrayException("Array argument \"bl\" may not be null");

                if (bu == null) throw new NullArrayException("Array argument \"bu\" may not be null");

                // Each array needs last-first entries; longer arrays are accepted.
                if (last - first > bk.Length) throw new ArrayLengthException("putboundslice", "bk");

                if (last - first > bl.Length) throw new ArrayLengthException("putboundslice", "bl");

                if (last - first > bu.Length) throw new ArrayLengthException("putboundslice", "bu");

                res = MSK_XX_putboundslice(task, con, first, last, bk, bl, bu);
                handle_res(res);
            }
        }
        /// <summary>
        /// Changes the bounds of a list of constraints or variables.
        /// </summary>
        /// <param name="accmode">Defines whether constraints or variables are changed.</param>
        /// <param name="sub">Indexes of the constraints or variables.</param>
        /// <param name="bk">New bound keys.</param>
        /// <param name="bl">New lower bounds.</param>
        /// <param name="bu">New upper bounds.</param>
        public void putboundlist(accmode accmode, int[] sub, boundkey[] bk, double[] bl, double[] bu)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (sub == null) throw new NullArrayException("Array argument \"sub\" may not be null");

                if (bk == null) throw new NullArrayException("Array argument \"bk\" may not be null");

                if (bl == null) throw new NullArrayException("Array argument \"bl\" may not be null");

                if (bu == null) throw new NullArrayException("Array argument \"bu\" may not be null");

                if (bk.Length != sub.Length) throw new ArrayLengthException("putboundlist", "bk");

                if (bl.Length != sub.Length) throw new ArrayLengthException("putboundlist", "bl");

                if (bu.Length != sub.Length) throw new ArrayLengthException("putboundlist", "bu");

                res = MSK_XX_putboundlist(task, accmode, sub.Length, sub, bk, bl, bu);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the name of a variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <param name="name">The variable name.</param>
        public void putvarname(int j, String name)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _name = null;

                if (name != null)
                {
                    _name = Utils.String_to_UTF8(name);
                }

                res = MSK_XX_putvarname(task, j, _name);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the name of a constraint.
        /// </summary>
        /// <param name="i">Index of the constraint.</param>
        /// <param name="name">The constraint name.</param>
        public void putconname(int i, String name)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _name = null;

                if (name != null)
                {
                    _name = Utils.String_to_UTF8(name);
                }

                res = MSK_XX_putconname(task, i, _name);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the name of a cone.
        /// </summary>
        /// <param name="j">Index of the cone.</param>
        /// <param name="name">The cone name.</param>
        public void putconename(int j, String name)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _name = null;

                if (name != null)
                {
                    _name = Utils.String_to_UTF8(name);
                }

                res = MSK_XX_putconename(task, j, _name);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the name of a semidefinite variable.
        /// </summary>
        /// <param name="j">Index of the semidefinite variable.</param>
        /// <param name="name">The variable name.</param>
        public void putbarvarname(int j, String name)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _name = null;

                if (name != null)
                {
                    _name = Utils.String_to_UTF8(name);
                }

                res = MSK_XX_putbarvarname(task, j, _name);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains the name of a variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        public String getvarname(int j)
        {
            lock (this)
            {
                int len;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getvarnamelen(task, j, out len);
                handle_res(res);
                // One more byte for the terminating zero.
                byte[] _name = new byte[len + 1];
                res = MSK_XX_getvarname(task, j, len + 1, _name);
                handle_res(res);
                return Utils.UTF8_to_String(_name);
            }
        }
        /// <summary>
        /// Obtains the name of a constraint.
        /// </summary>
        /// <param name="i">Index of the constraint.</param>
        public String getconname(int i)
        {
            lock (this)
            {
                int len;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getconnamelen(task, i, out len);
                handle_res(res);
                byte[] _name = new byte[len + 1];
                res = MSK_XX_getconname(task, i, len + 1, _name);
                handle_res(res);
                return Utils.UTF8_to_String(_name);
            }
        }
        /// <summary>
        /// Obtains the name of a cone.
        /// </summary>
        /// <param name="i">Index of the cone.</param>
        public String getconename(int i)
        {
            lock (this)
            {
                int len;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getconenamelen(task, i, out len);
                handle_res(res);
                byte[] _name = new byte[len + 1];
                res = MSK_XX_getconename(task, i, len + 1, _name);
                handle_res(res);
                return Utils.UTF8_to_String(_name);
            }
        }
        /// <summary>
        /// Sets an integer parameter.
        /// </summary>
        /// <param name="param">Which parameter.</param>
        /// <param name="parvalue">Parameter value.</param>
        public void putintparam(iparam param, int parvalue)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_putintparam(task, param, parvalue);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets an integer parameter given by its name.
        /// </summary>
        /// <param name="paramname">Name of a parameter.</param>
        /// <param name="parvalue">Parameter value.</param>
        public void putnaintparam(String paramname, int parvalue)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _paramname = null;

                if (paramname != null)
                {
                    _paramname = Utils.String_to_UTF8(paramname);
                }

                res = MSK_XX_putnaintparam(task, _paramname, parvalue);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets a double parameter given by its name.
        /// </summary>
        /// <param name="paramname">Name of a parameter.</param>
        /// <param name="parvalue">Parameter value.</param>
        public void putnadouparam(String paramname, double parvalue)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _paramname = null;

                if (paramname != null)
                {
                    _paramname = Utils.String_to_UTF8(paramname);
                }

                res = MSK_XX_putnadouparam(task, _paramname, parvalue);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets a string parameter given by its name.
        /// </summary>
        /// <param name="paramname">Name of a parameter.</param>
        /// <param name="parvalue">Parameter value.</param>
        public void putnastrparam(String paramname, String parvalue)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _paramname = null;
                byte[] _parvalue = null;

                if (paramname != null)
                {
                    _paramname = Utils.String_to_UTF8(paramname);
                }

                if (parvalue != null)
                {
                    _parvalue = Utils.String_to_UTF8(parvalue);
                }

                res = MSK_XX_putnastrparam(task, _paramname, _parvalue);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the objective matrix barC_j to a weighted sum of matrices from E.
        /// </summary>
        /// <param name="j">Index of the semidefinite variable.</param>
        /// <param name="sub">Indexes in E of the matrices.</param>
        /// <param name="weights">Weights of the matrices.</param>
        public void putbarcj(int j, long[] sub, double[] weights)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (sub == null) throw new NullArrayException("Array argument \"sub\" may not be null");

                if (weights == null) throw new NullArrayException("Array argument \"weights\" may not be null");

                if (weights.Length != sub.Length) throw new ArrayLengthException("putbarcj", "weights");

                res = MSK_XX_putbarcj(task, j, sub.Length, sub, weights);
                handle_res(res);
            }
        }
        /// <summary>
        /// Modifies a part of the linear objective coefficients.
        /// </summary>
        /// <param name="subj">Indexes of the variables.</param>
        /// <param name="val">New objective coefficients.</param>
        public void putclist(int[] subj, double[] val)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (subj == null) throw new NullArrayException("Array argument \"subj\" may not be null");

                if (val == null) throw new NullArrayException("Array argument \"val\" may not be null");

                if (val.Length != subj.Length) throw new ArrayLengthException("putclist", "val");

                res = MSK_XX_putclist(task, subj.Length, subj, val);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces the fixed term in the objective.
        /// </summary>
        /// <param name="cfix">Fixed term in the objective.</param>
        public void putcfix(double cfix)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_putcfix(task, cfix);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the objective sense.
        /// </summary>
        /// <param name="sense">The objective sense of the task.</param>
        public void putobjsense(objsense sense)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_putobjsense(task, sense);
                handle_res(res);
            }
        }
        /// <summary>
        /// Removes a number of variables.
        /// </summary>
        /// <param name="subset">Indexes of the variables to remove.</param>
        public void removevars(int[] subset)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (subset == null) throw new NullArrayException("Array argument \"subset\" may not be null");

                res = MSK_XX_removevars(task, subset.Length, subset);
                handle_res(res);
            }
        }
        /// <summary>
        /// Removes a number of constraints.
        /// </summary>
        /// <param name="subset">Indexes of the constraints to remove.</param>
        public void removecons(int[] subset)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (subset == null) throw new NullArrayException("Array argument \"subset\" may not be null");

                res = MSK_XX_removecons(task, subset.Length, subset);
                handle_res(res);
            }
        }
        /// <summary>
        /// Removes a number of cones.
        /// </summary>
        /// <param name="subset">Indexes of the cones to remove.</param>
        public void removecones(int[] subset)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (subset == null) throw new NullArrayException("Array argument \"subset\" may not be null");

                res = MSK_XX_removecones(task, subset.Length, subset);
                handle_res(res);
            }
        }
        /// <summary>
        /// Removes a number of semidefinite variables.
        /// </summary>
        /// <param name="subset">Indexes of the semidefinite variables to remove.</param>
        public void removebarvars(int[] subset)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                if (subset == null) throw new NullArrayException("Array argument \"subset\" may not be null");

                res = MSK_XX_removebarvars(task, subset.Length, subset);
                handle_res(res);
            }
        }
        /// <summary>
        /// Optimizes the problem.
        /// </summary>
        /// <returns>Either ok or a termination response code.</returns>
        public rescode optimize()
        {
            lock (this)
            {
                rescode trmcode;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_optimizetrm(task, out trmcode);
                handle_res(res);
                return trmcode;
            }
        }
        /// <summary>
        /// Obtains the complete solution. A null array is skipped; the others need numcon entries
        /// (skc, xc, y, slc, suc), numvar entries (skx, xx, slx, sux, snx) or numcone entries (skn).
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="prosta">Problem status.</param>
        /// <param name="solsta">Solution status.</param>
        public void getsolution(soltype whichsol, out prosta prosta, out solsta solsta, stakey[] skc, stakey[] skx, stakey[] skn, double[] xc, double[] xx, double[] y, double[] slc, double[] suc, double[] slx, double[] sux, double[] snx)
        {
            lock (this)
            {
                int numcon, numvar, numcone;
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getnumcon(task, out numcon);
                handle_res(res);
                res = MSK_XX_getnumvar(task, out numvar);
                handle_res(res);
                res = MSK_XX_getnumcone(task, out numcone);
                handle_res(res);

                // The native call writes into the arrays, so a short one is rejected first.
                if (skc != null && skc.Length < numcon) throw new ArrayLengthException("getsolution", "skc");

                if (skx != null && skx.Length < numvar) throw new ArrayLengthException("getsolution", "skx");

                if (skn != null && skn.Length < numcone) throw new ArrayLengthException("getsolution", "skn");

                if (xc != null && xc.Length < numcon) throw new ArrayLengthException("getsolution", "xc");

                if (xx != null && xx.Length < numvar) throw new ArrayLengthException("getsolution", "xx");

                if (y != null && y.Length < numcon) throw new ArrayLengthException("getsolution", "y");

                if (slc != null && slc.Length < numcon) throw new ArrayLengthException("getsolution", "slc");

                if (suc != null && suc.Length < numcon) throw new ArrayLengthException("getsolution", "suc");

                if (slx != null && slx.Length < numvar) throw new ArrayLengthException("getsolution", "slx");

                if (sux != null && sux.Length < numvar) throw new ArrayLengthException("getsolution", "sux");

                if (snx != null && snx.Length < numvar) throw new ArrayLengthException("getsolution", "snx");

                res = MSK_XX_getsolution(task, whichsol, out prosta, out solsta, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx);
                handle_res(res);
            }
        }
        /// <summary>
        /// Computes the primal objective value for the desired solution.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="primalobj">Objective value corresponding to the primal solution.</param>
        public void getprimalobj(soltype whichsol, out double primalobj)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getprimalobj(task, whichsol, out primalobj);
                handle_res(res);
            }
        }
        /// <summary>
        /// Computes the dual objective value for the desired solution.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="dualobj">Objective value corresponding to the dual solution.</param>
        public void getdualobj(soltype whichsol, out double dualobj)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getdualobj(task, whichsol, out dualobj);
                handle_res(res);
            }
        }

    } // class Task
} // namespace evnerel
