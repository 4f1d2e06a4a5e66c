using System;
using System.Text;
using System.IO;

namespace evnerel
{
    public partial class Task : IDisposable
    {
        /// <summary>
        /// Assigns a new name to the objective.
        /// </summary>
        public void putobjname(String objname)
        {
            // Calls on one Task are serialized by locking the instance, so two threads never drive
            // the same native handle at once. Every method below follows the same pattern.
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _objname = null;

                if (objname != null)
                {
                    // Text crosses to the native side as UTF-8 bytes. A null name is passed
                    // through as a null array rather than as an empty string.
                    _objname = Utils.String_to_UTF8(objname);
                }

                res = MSK_XX_putobjname(task, _objname);
                handle_res(res);
            }
        }
        /// <summary>
        /// Assigns a new numerical value to a parameter.
        /// </summary>
        /// <param name="parname">Name of a parameter</param>
        /// <param name="parvalue">The parameter value</param>
        public void putparam(String parname, String parvalue)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _parname = null;
                byte[] _parvalue = null;

                if (parname != null)
                {
                    _parname = Utils.String_to_UTF8(parname);
                }

                if (parvalue != null)
                {
                    _parvalue = Utils.String_to_UTF8(parvalue);
                }

                res = MSK_XX_putparam(task, _parname, _parvalue);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces all quadratic terms in constraints.
        /// </summary>
        /// <param name="qcsubk">qcsubk[t] is constraint index for the t&apos;th quadratic term.</param>
        /// <param name="qcsubi">qcsubi[t] is the first variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcsubj">qcsubj[t] is the second variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcval">qcval[t] is the coefficient for the t&apos;th quadratic term.</param>
        public void putqcon(int[] qcsubk, int[] qcsubi, int[] qcsubj, double[] qcval)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                int numqcnz = 0;

                // The term count is taken from the array lengths rather than passed in. For three
                // terms, with qcsubi, qcsubj and qcval each of length 3, numqcnz is 3.
                if (qcsubi != null || qcsubj != null || qcval != null)
                {
                    bool lengthSet = false;

                    if (qcsubi != null)
                    {
                        if (!lengthSet)
                        {
                            numqcnz = qcsubi.Length; lengthSet = true;
                        }
                        else if (numqcnz != qcsubi.Length)
                        {
                            throw new ArrayLengthException("putqcon", "qcsubi");
                        }
                    }

                    if (qcsubj != null)
                    {
                        if (!lengthSet)
                        {
                            numqcnz = qcsubj.Length; lengthSet = true;
                        }
                        else if (numqcnz != qcsubj.Length)
                        {
                            throw new ArrayLengthException("putqcon", "qcsubj");
                        }
                    }

                    if (qcval != null)
                    {
                        if (!lengthSet)
                        {
                            numqcnz = qcval.Length; lengthSet = true;
                        }
                        else if (numqcnz != qcval.Length)
                        {
                            throw new ArrayLengthException("putqcon", "qcval");
                        }
                    }
                }

                // All four arrays must be non-null by this point. A null array throws here, before
                // anything reaches the native call.
                if (qcsubk == null) throw new NullArrayException("Array argument \"qcsubk\" may not be null");

                if (qcsubi == null) throw new NullArrayException("Array argument \"qcsubi\" may not be null");

                if (qcsubj == null) throw new NullArrayException("Array argument \"qcsubj\" may not be null");

                if (qcval == null) throw new NullArrayException("Array argument \"qcval\" may not be null");

                if (qcsubk.Length != numqcnz) throw new ArrayLengthException("putqcon", "qcsubk");

                // The native side reads numqcnz entries from each array, so the arrays must hold
                // at least that many.
                res = MSK_XX_putqcon(task, numqcnz, qcsubk, qcsubi, qcsubj, qcval);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces all quadratic terms in constraints.
        /// </summary>
        /// <param name="numqcnz">Number of quadratic terms.</param>
        /// <param name="qcsubk">qcsubk[t] is constraint index for the t&apos;th quadratic term.</param>
        /// <param name="qcsubi">qcsubi[t] is the first variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcsubj">qcsubj[t] is the second variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcval">qcval[t] is the coefficient for the t&apos;th quadratic term.</param>
        public void putqcon(int numqcnz, int[] qcsubk, int[] qcsubi, int[] qcsubj, double[] qcval)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;


                // With an explicit count, each array needs at least numqcnz entries, and longer
                // arrays are accepted. For example, numqcnz 2 with arrays of length 5 passes. A
                // null array fails here as a length error.
                if (qcsubk == null || qcsubk.Length < numqcnz) throw new ArrayLengthException("putqcon", "qcsubk");

                if (qcsubi == null || qcsubi.Length < numqcnz) throw new ArrayLengthException("putqcon", "qcsubi");

                if (qcsubj == null || qcsubj.Length < numqcnz) throw new ArrayLengthException("putqcon", "qcsubj");

                if (qcval == null || qcval.Length < numqcnz) throw new ArrayLengthException("putqcon", "qcval");

                if (qcsubk == null) throw new NullArrayException("Array argument \"qcsubk\" may not be null");

                if (qcsubi == null) throw new NullArrayException("Array argument \"qcsubi\" may not be null");

                if (qcsubj == null) throw new NullArrayException("Array argument \"qcsubj\" may not be null");

                if (qcval == null) throw new NullArrayException("Array argument \"qcval\" may not be null");

                res = MSK_XX_putqcon(task, numqcnz, qcsubk, qcsubi, qcsubj, qcval);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces all quadratic terms in a single constraint in the task.
        /// </summary>
        /// <param name="k">The constraint in which the new quadratic elements are inserted.</param>
        /// <param name="qcsubi">qcsubi[t] is the first variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcsubj">qcsubj[t] is the second variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcval">qcval[t] is the coefficient for the t&apos;th quadratic term.</param>
        public void putqconk(int k, int[] qcsubi, int[] qcsubj, double[] qcval)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                int numqcnz = 0;

                // The count comes from the array lengths, as in putqcon. The constraint index k is
                // passed as is, and its range is left to the native call.
                if (qcsubi != null || qcsubj != null || qcval != null)
                {
                    bool lengthSet = false;

                    if (qcsubi != null)
                    {
                        if (!lengthSet)
                        {
                            numqcnz = qcsubi.Length; lengthSet = true;
                        }
                        else if (numqcnz != qcsubi.Length)
                        {
                            throw new ArrayLengthException("putqconk", "qcsubi");
                        }
                    }

                    if (qcsubj != null)
                    {
                        if (!lengthSet)
                        {
                            numqcnz = qcsubj.Length; lengthSet = true;
                        }
                        else if (numqcnz != qcsubj.Length)
                        {
                            throw new ArrayLengthException("putqconk", "qcsubj");
                        }
                    }

                    if (qcval != null)
                    {
                        if (!lengthSet)
                        {
                            numqcnz = qcval.Length; lengthSet = true;
                        }
                        else if (numqcnz != qcval.Length)
                        {
                            throw new ArrayLengthException("putqconk", "qcval");
                        }
                    }
                }

                // All three arrays must be non-null before the native call.
                if (qcsubi == null) throw new NullArrayException("Array argument \"qcsubi\" may not be null");

                if (qcsubj == null) throw new NullArrayException("Array argument \"qcsubj\" may not be null");

                if (qcval == null) throw new NullArrayException("Array argument \"qcval\" may not be null");

                res = MSK_XX_putqconk(task, k, numqcnz, qcsubi, qcsubj, qcval);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces all quadratic terms in a single constraint in the task.
        /// </summary>
        /// <param name="k">The constraint in which the new quadratic elements are inserted.</param>
        /// <param name="numqcnz">Number of new quadratic terms in the constraint.</param>
        /// <param name="qcsubi">qcsubi[t] is the first variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcsubj">qcsubj[t] is the second variable index for the t&apos;th quadratic term.</param>
        /// <param name="qcval">qcval[t] is the coefficient for the t&apos;th quadratic term.</param>
        public void putqconk(int k, int numqcnz, int[] qcsubi, int[] qcsubj, double[] qcval)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;


                // Each array needs at least numqcnz entries, and extra trailing entries are
                // allowed. A null array is reported as a length error, not a null error.
                if (qcsubi == null || qcsubi.Length < numqcnz) throw new ArrayLengthException("putqconk", "qcsubi");

                if (qcsubj == null || qcsubj.Length < numqcnz) throw new ArrayLengthException("putqconk", "qcsubj");

                if (qcval == null || qcval.Length < numqcnz) throw new ArrayLengthException("putqconk", "qcval");

                if (qcsubi == null) throw new NullArrayException("Array argument \"qcsubi\" may not be null");

                if (qcsubj == null) throw new NullArrayException("Array argument \"qcsubj\" may not be null");

                if (qcval == null) throw new NullArrayException("Array argument \"qcval\" may not be null");

                res = MSK_XX_putqconk(task, k, numqcnz, qcsubi, qcsubj, qcval);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces all quadratic terms in the objective. If only a single quadratic term needs to be replaced, see <paramref name="putqobjij"/> instead.
        /// </summary>
        /// <param name="qosubi">qosubi[t] is row index for the t&apos;th quadratic term.</param>
        /// <param name="qosubj">qosubj[t] is column subscript for the t&apos;th quadratic term.</param>
        /// <param name="qoval">qoval[t] is the coefficient for the t&apos;th quadratic term.</param>
        public void putqobj(int[] qosubi, int[] qosubj, double[] qoval)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                int numqonz = 0;

                // The count of objective terms is taken from the array lengths. Three entries per
                // array give numqonz 3.
                if (qosubi != null || qosubj != null || qoval != null)
                {
                    bool lengthSet = false;

                    if (qosubi != null)
                    {
                        if (!lengthSet)
                        {
                            numqonz = qosubi.Length; lengthSet = true;
                        }
                        else if (numqonz != qosubi.Length)
                        {
                            throw new ArrayLengthException("putqobj", "qosubi");
                        }
                    }

                    if (qosubj != null)
                    {
                        if (!lengthSet)
                        {
                            numqonz = qosubj.Length; lengthSet = true;
                        }
                        else if (numqonz != qosubj.Length)
                        {
                            throw new ArrayLengthException("putqobj", "qosubj");
                        }
                    }

                    if (qoval != null)
                    {
                        if (!lengthSet)
                        {
                            numqonz = qoval.Length; lengthSet = true;
                        }
                        else if (numqonz != qoval.Length)
                        {
                            throw new ArrayLengthException("putqobj", "qoval");
                        }
                    }
                }

                // Each of the three arrays must be non-null before the native call.
                if (qosubi == null) throw new NullArrayException("Array argument \"qosubi\" may not be null");

                if (qosubj == null) throw new NullArrayException("Array argument \"qosubj\" may not be null");

                if (qoval == null) throw new NullArrayException("Array argument \"qoval\" may not be null");

                res = MSK_XX_putqobj(task, numqonz, qosubi, qosubj, qoval);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces all quadratic terms in the objective. If only a single quadratic term needs to be replaced, see <paramref name="putqobjij"/> instead.
        /// </summary>
        /// <param name="numqonz">Number of non-zeros in <paramref name="Q"/><sup>o</sup> .</param>
        /// <param name="qosubi">qosubi[t] is row index for the t&apos;th quadratic term.</param>
        /// <param name="qosubj">qosubj[t] is column subscript for the t&apos;th quadratic term.</param>
        /// <param name="qoval">qoval[t] is the coefficient for the t&apos;th quadratic term.</param>
        public void putqobj(int numqonz, int[] qosubi, int[] qosubj, double[] qoval)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                // Arrays may be longer than numqonz but not shorter. A null array is reported here
                // as a length error.
                if (qosubi == null || qosubi.Length < numqonz) throw new ArrayLengthException("putqobj", "qosubi");

                if (qosubj == null || qosubj.Length < numqonz) throw new ArrayLengthException("putqobj", "qosubj");

                if (qoval == null || qoval.Length < numqonz) throw new ArrayLengthException("putqobj", "qoval");

                if (qosubi == null) throw new NullArrayException("Array argument \"qosubi\" may not be null");

                if (qosubj == null) throw new NullArrayException("Array argument \"qosubj\" may not be null");

                if (qoval == null) throw new NullArrayException("Array argument \"qoval\" may not be null");

                res = MSK_XX_putqobj(task, numqonz, qosubi, qosubj, qoval);
                handle_res(res);
            }
        }
        /// <summary>
        /// Replaces one quadratic term in the objective.
        /// </summary>
        /// <param name="i">Row index for the coefficient.</param>
        /// <param name="j">Column index for the coefficient.</param>
        /// <param name="qoij">New coefficient value.</param>
        public void putqobjij(int i, int j, double qoij)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;

                // Only one coefficient changes. The other objective terms set by putqobj stay as
                // they are.
                res = MSK_XX_putqobjij(task, i, j, qoij);
                handle_res(res);
            }
        }
        /// <summary>
        /// Inputs a solution.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="skc">Status keys for the constraints.</param>
        /// <param name="skx">Status keys for the variables.</param>
        /// <param name="skn">Status keys for the conic variables.</param>
        /// <param name="xc">Primal constraint solution.</param>
        /// <param name="xx">Primal variable solution.</param>
        /// <param name="y">Vector of dual variables corresponding to the constraints.</param>
        /// <param name="slc">Dual variables corresponding to the lower bounds on the constraints.</param>
        /// <param name="suc">Dual variables corresponding to the upper bounds on the constraints.</param>
        /// <param name="slx">Dual variables corresponding to the lower bounds on the variables.</param>
        /// <param name="sux">Dual variables corresponding to the upper bounds on the variables.</param>
        /// <param name="snx">Dual variables corresponding to the conic constraints on the variables.</param>
        public void putsolution(soltype whichsol, stakey[] skc, stakey[] skx, stakey[] skn, double[] xc, double[] xx, double[] y, double[] slc, double[] suc, double[] slx, double[] sux, double[] snx)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                // The arrays go to the native call without any length or null checks in this
                // wrapper.
                res = MSK_XX_putsolution(task, whichsol, skc, skx, skn, xc, xx, y, slc, suc, slx, sux, snx);
                handle_res(res);
            }
        }
        /// <summary>
        /// Inputs a solution.
        /// </summary>
        /// <param name="accmode">Defines whether a variable or a constraint is accessed.</param>
        /// <param name="i">Index of the variable or constraint.</param>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="sk">Status key of the ith variable or constraint.</param>
        /// <param name="x">Solution value of the  ith variable or constraint.</param>
        /// <param name="sl">Solution value of the dual variable associated with the lower bound.</param>
        /// <param name="su">Solution value of the dual variable associated with the upper bound.</param>
        /// <param name="sn">Solution value of the dual variable associated with the cone constraint.</param>
        public void putsolutioni(accmode accmode, int i, soltype whichsol, stakey sk, double x, double sl, double su, double sn)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                // accmode decides whether i indexes a variable or a constraint, so the same i can
                // name different items.
                res = MSK_XX_putsolutioni(task, accmode, i, whichsol, sk, x, sl, su, sn);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the dual variable associated with the <paramref name="i"/>'th constraint.
        /// </summary>
        /// <param name="i">Constraint index.</param>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="y">Dual variable value.</param>
        public void putsolutionyi(int i, soltype whichsol, double y)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_putsolutionyi(task, i, whichsol, y);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets a string parameter.
        /// </summary>
        /// <param name="param">Which parameter.</param>
        /// <param name="parvalue">Parameter value.</param>
        public void putstrparam(sparam param, String parvalue)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _parvalue = null;

                if (parvalue != null)
                {
                    _parvalue = Utils.String_to_UTF8(parvalue);
                }

                // A null value is passed through as a null array, not converted to an empty
                // string.
                res = MSK_XX_putstrparam(task, param, _parvalue);
                handle_res(res);
            }
        }
        /// <summary>
        /// Assigns new name to the task.
        /// </summary>
        /// <param name="taskname">New task name.</param>
        public void puttaskname(String taskname)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _taskname = null;

                if (taskname != null)
                {
                    _taskname = Utils.String_to_UTF8(taskname);
                }

                res = MSK_XX_puttaskname(task, _taskname);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the variable type of one variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <param name="vartype">New variable type.</param>
        public void putvartype(int j, variabletype vartype)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_putvartype(task, j, vartype);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the variable type of one or more variables.
        /// </summary>
        /// <param name="subj">Index of the variable.</param>
        /// <param name="vartype">New variable type.</param>
        public void putvartypelist(int[] subj, variabletype[] vartype)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                int num = 0;

                // The count is taken from the array lengths. For subj {0, 4} and two types, num is
                // 2.
                if (subj != null || vartype != null)
                {
                    bool lengthSet = false;

                    if (subj != null)
                    {
                        if (!lengthSet)
                        {
                            num = subj.Length; lengthSet = true;
                        }
                        else if (num != subj.Length)
                        {
                            throw new ArrayLengthException("putvartypelist", "subj");
                        }
                    }

                    if (vartype != null)
                    {
                        if (!lengthSet)
                        {
                            num = vartype.Length; lengthSet = true;
                        }
                        else if (num != vartype.Length)
                        {
                            throw new ArrayLengthException("putvartypelist", "vartype");
                        }
                    }
                }

                // Both arrays must be non-null before the native call.
                if (subj == null) throw new NullArrayException("Array argument \"subj\" may not be null");

                if (vartype == null) throw new NullArrayException("Array argument \"vartype\" may not be null");

                res = MSK_XX_putvartypelist(task, num, subj, vartype);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the variable type of one or more variables.
        /// </summary>
        /// <param name="num">Number of variables for which the variable type should be changed.</param>
        /// <param name="subj">Index of the variable.</param>
        /// <param name="vartype">New variable type.</param>
        public void putvartypelist(int num, int[] subj, variabletype[] vartype)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;


                // Both arrays need at least num entries, and longer arrays are accepted. A null
                // array fails here as a length error first.
                if (subj == null || subj.Length < num) throw new ArrayLengthException("putvartypelist", "subj");

                if (vartype == null || vartype.Length < num) throw new ArrayLengthException("putvartypelist", "vartype");

                if (subj == null) throw new NullArrayException("Array argument \"subj\" may not be null");

                if (vartype == null) throw new NullArrayException("Array argument \"vartype\" may not be null");

                res = MSK_XX_putvartypelist(task, num, subj, vartype);
                handle_res(res);
            }
        }
        /// <summary>
        /// Sets the branching direction and priority of a variable. Note that the integer variable types are also branching variables.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <param name="priority">Branching priority the <paramref name="j"/> variable (large values imply high priority).</param>
        /// <param name="direction">Branching direction the <paramref name="j"/> variable.</param>
        public void putvarbranchorder(int j, int priority, int direction)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_putvarbranchorder(task, j, priority, direction);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains the branching priority and direction for a variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <param name="priority">Branching priority the <paramref name="j"/>'th variable (large values imply high priority).</param>
        /// <param name="direction">Branching direction the <paramref name="j"/>'th variable.</param>
        public void getvarbranchorder(int j, out int priority, out int direction)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                // Both out values are filled by the native call and checked by handle_res before
                // the caller sees them.
                res = MSK_XX_getvarbranchorder(task, j, out priority, out direction);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains the branching priority for a variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <returns>Branching priority the <paramref name="j"/>'th variable (large values imply high priority).</returns>
        public int getvarbranchpri(int j)
        {
            lock (this)
            {
                int priority;
                rescode res = rescode.ok;
                IntPtr task = Native;
                // priority is returned only after handle_res has checked the result code.
                res = MSK_XX_getvarbranchpri(task, j, out priority);
                handle_res(res);
                return priority;
            }
        }
        /// <summary>
        /// Obtains the branching priority for a variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <param name="priority">Branching priority the <paramref name="j"/>'th variable (large values imply high priority).</param>
        public void getvarbranchpri(int j, out int priority)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getvarbranchpri(task, j, out priority);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains the branching direction for a variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <returns>Branching direction the <paramref name="j"/>'th variable.</returns>
        public int getvarbranchdir(int j)
        {
            lock (this)
            {
                int direction;
                rescode res = rescode.ok;
                IntPtr task = Native;
                // direction is returned only after handle_res has checked the result code.
                res = MSK_XX_getvarbranchdir(task, j, out direction);
                handle_res(res);
                return direction;
            }
        }
        /// <summary>
        /// Obtains the branching direction for a variable.
        /// </summary>
        /// <param name="j">Index of the variable.</param>
        /// <param name="direction">Branching direction the <paramref name="j"/>'th variable.</param>
        public void getvarbranchdir(int j, out int direction)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_getvarbranchdir(task, j, out direction);
                handle_res(res);
            }
        }
        /// <summary>
        /// Reads problem data from a file.
        /// </summary>
        public void readdataformat(String filename, int format, int compress)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                // format and compress are plain ints passed unchanged to the native call, so the
                // wrapper does no enum validation.
                res = MSK_XX_readdataformat(task, _filename, format, compress);
                handle_res(res);
            }
        }
        /// <summary>
        /// Reads problem data from a file. The problem format is automatically determined from the filename.
        /// </summary>
        public void readdata(String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                // The format is chosen from the file name, not by the caller.
                res = MSK_XX_readdataautoformat(task, _filename);
                handle_res(res);
            }
        }
        /// <summary>
        /// Modifies the parameter settings based on a parameter file
        /// or a data file.
        /// </summary>
        public void readparamfile()
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                // The call takes no file name, so the source file is decided on the native side.
                res = MSK_XX_readparamfile(task);
                handle_res(res);
            }
        }
        /// <summary>
        /// Reads a solution from a file.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        public void readsolution(soltype whichsol, String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                res = MSK_XX_readsolution(task, whichsol, _filename);
                handle_res(res);
            }
        }

        /// <summary>
        /// Prints information about the last file read to a stream.
        /// </summary>
        /// <param name="whichstream">Index of the stream.</param>
        public void readsummary(streamtype whichstream)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_readsummary(task, whichstream);
                handle_res(res);
            }
        }
        /// <summary>
        /// Resizes or creates a task.
        /// </summary>
        /// <param name="maxnumcon">The maximum number of constraints the new task will be able to hold.</param>
        /// <param name="maxnumvar">The maximum number of variables the new task will be able to hold.</param>
        /// <param name="maxnumcone">The value of <paramref name="maxnumcone"/> smaller zero is ignored. A value greater or equal zero sets the initial number of conic constraints that can be inserted into the underlying task.</param>
        /// <param name="maxnumanz">The value of <paramref name="maxnumanz"/> smaller zero is ignored. A value greater or equal zero sets the initial number of non-zeros in A that can be inserted into the underlying task.</param>
        /// <param name="maxnumqnz">The value of <paramref name="maxnumqnz"/> smaller zero is ignored. A value greater or equal zero sets the initial number of non-zeros in all Q matrices that can be inserted into the underlying task.</param>
        public void resizetask(int maxnumcon, int maxnumvar, int maxnumcone, long maxnumanz, long maxnumqnz)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                // Negative values for maxnumcone, maxnumanz or maxnumqnz are ignored, as the
                // parameter docs state. maxnumanz and maxnumqnz are long so large non-zero counts
                // fit.
                res = MSK_XX_resizetask(task, maxnumcon, maxnumvar, maxnumcone, maxnumanz, maxnumqnz);
                handle_res(res);
            }
        }
        /// <summary>
        /// Checks task data structures.
        /// </summary>
        /// <param name="file">File from which function is called.</param>
        /// <param name="line">Line in file from which function is called.</param>
        public void checkmem(String file, int line)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _file = null;

                if (file != null)
                {
                    _file = Utils.String_to_UTF8(file);
                }

                // file and line are caller-supplied labels passed through with the check.
                res = MSK_XX_checkmemtask(task, _file, line);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains information about the amount of memory used by a task.
        /// </summary>
        /// <param name="meminuse">Amount of memory currently used by the task.</param>
        /// <param name="maxmemuse">Maximum amount of memory used by the task until now.</param>
        public void getmemusage(out long meminuse, out long maxmemuse)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                // Both figures come from one native call, so they describe the same moment.
                res = MSK_XX_getmemusagetask(task, out meminuse, out maxmemuse);
                handle_res(res);
            }
        }
        /// <summary>
        /// Resets all parameter values.
        /// </summary>
        public void setdefaults()
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_setdefaults(task);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains a status key string.
        /// </summary>
        /// <param name="sk">A valid status key code.</param>
        /// <param name="str">String corresponding to the status key code.</param>
        public void sktostr(stakey sk, StringBuilder str)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _str = null;
                // The native call writes into a fixed 1024-byte buffer. The decoded text is read
                // from that buffer.
                _str = new byte[Val.max_str_len];

                res = MSK_XX_sktostr(task, sk, _str);
                handle_res(res);
                // The builder is cleared first, so its old contents are replaced rather than
                // appended to. str must be non-null, and it is touched only after the native call
                // succeeds.
                str.Length = 0;
                str.Append(Utils.UTF8_to_String(_str));
            }
        }

        /// <summary>
        /// Obtains a solution status string.
        /// </summary>
        /// <param name="solsta">Solution status code.</param>
        /// <param name="str">String corresponding to the solution status.</param>
        public void solstatostr(solsta solsta, StringBuilder str)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _str = null;
                // Same fixed 1024-byte buffer as sktostr. The builder's previous text is replaced.
                _str = new byte[Val.max_str_len];

                res = MSK_XX_solstatostr(task, solsta, _str);
                handle_res(res);
                str.Length = 0;
                str.Append(Utils.UTF8_to_String(_str));
            }
        }
        /// <summary>
        /// Checks whether a solution is defined.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        /// <returns>Non-zero if the requested solution is defined.</returns>
        public int solutiondef(soltype whichsol)
        {
            lock (this)
            {
                int isdef;
                rescode res = rescode.ok;
                IntPtr task = Native;
                // isdef is an int flag, where non-zero means defined. It is returned only after
                // handle_res has checked the result code.
                res = MSK_XX_solutiondef(task, whichsol, out isdef);
                handle_res(res);
                return isdef;
            }
        }
        /// <summary>
        /// Checks whether a solution is defined.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="isdef">Non-zero if the requested solution is defined.</param>
        public void solutiondef(soltype whichsol, out int isdef)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_solutiondef(task, whichsol, out isdef);
                handle_res(res);
            }
        }
        /// <summary>
        /// Undefine a solution and free the memory it uses.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        public void deletesolution(soltype whichsol)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_deletesolution(task, whichsol);
                handle_res(res);
            }
        }
        /// <summary>
        /// Resets statistics information for the task.
        /// </summary>
        public void startstat()
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_startstat(task);
                handle_res(res);
            }
        }
        /// <summary>
        /// Computes statistics about the task.
        /// </summary>
        public void stopstat()
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_stopstat(task);
                handle_res(res);
            }
        }

        /// <summary>
        /// Appends a new statistics frame.
        /// </summary>
        public void appendstat()
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_appendstat(task);
                handle_res(res);
            }
        }
        /// <summary>
        /// Prints a short summary of a specified solution.
        /// </summary>
        /// <param name="whichstream">Index of the stream.</param>
        /// <param name="whichsol">Selects a solution.</param>
        public void onesolutionsummary(streamtype whichstream, soltype whichsol)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_onesolutionsummary(task, whichstream, whichsol);
                handle_res(res);
            }
        }
        /// <summary>
        /// Prints a short summary of the current solutions.
        /// </summary>
        /// <param name="whichstream">Index of the stream.</param>
        public void solutionsummary(streamtype whichstream)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_solutionsummary(task, whichstream);
                handle_res(res);
            }
        }
        /// <summary>
        /// Updates the information items of a solution.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        public void updatesolutioninfo(soltype whichsol)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_updatesolutioninfo(task, whichsol);
                handle_res(res);
            }
        }
        /// <summary>
        /// Prints a short summary about the last optimization.
        /// </summary>
        /// <param name="whichstream">Index of the stream.</param>
        public void optimizersummary(streamtype whichstream)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                res = MSK_XX_optimizersummary(task, whichstream);
                handle_res(res);
            }
        }

        /// <summary>
        /// Converts a cone type string to a cone type code (<paramref name="conetype"/>).
        /// </summary>
        /// <param name="str">String corresponding to the cone type code.</param>
        /// <param name="conetype">Cone type.</param>
        public void strtoconetype(String str, out conetype conetype)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _str = null;

                if (str != null)
                {
                    _str = Utils.String_to_UTF8(str);
                }

                // A null str is passed through as a null array. The cone type is valid only if
                // handle_res accepts the result code.
                res = MSK_XX_strtoconetype(task, _str, out conetype);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains a status key code.
        /// </summary>
        /// <param name="str">Status key string.</param>
        /// <param name="sk">Status key code.</param>
        public void strtosk(String str, out int sk)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _str = null;

                if (str != null)
                {
                    _str = Utils.String_to_UTF8(str);
                }

                // sk comes back as a raw int, not as a stakey value.
                res = MSK_XX_strtosk(task, _str, out sk);
                handle_res(res);
            }
        }
        /// <summary>
        /// Write problem data to a file. The problem format is automatically determined by the filename.
        /// </summary>
        public void writedata(String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                // The output format is chosen from the file name.
                res = MSK_XX_writedata(task, _filename);
                handle_res(res);
            }
        }
        /// <summary>
        /// Write a binary task dump file (.task) to disk.
        /// </summary>
        public void writetask(String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                res = MSK_XX_writetask(task, _filename);
                handle_res(res);
            }
        }
        /// <summary>
        /// Load a binary task dump file (.task) from disk.
        /// </summary>
        public void readtask(String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                res = MSK_XX_readtask(task, _filename);
                handle_res(res);
            }
        }
        /// <summary>
        /// Reads branching priorities.
        /// </summary>
        public void readbranchpriorities(String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                res = MSK_XX_readbranchpriorities(task, _filename);
                handle_res(res);
            }
        }
        /// <summary>
        /// Write branching priorities.
        /// </summary>
        public void writebranchpriorities(String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                res = MSK_XX_writebranchpriorities(task, _filename);
                handle_res(res);
            }
        }
        /// <summary>
        /// Writes all the parameters to a parameter file.
        /// </summary>
        public void writeparamfile(String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                res = MSK_XX_writeparamfile(task, _filename);
                handle_res(res);
            }
        }
        /// <summary>
        /// Obtains the infeasible subproblem.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        public Task getinfeasiblesubproblem(soltype whichsol)
        {
            lock (this)
            {
                Task inftask;
                rescode res = rescode.ok;
                IntPtr task = Native;
                IntPtr inftask_ref;

                // handle_res runs before the wrapper is built, so a failed call never produces a
                // Task around the returned handle.
                res = MSK_XX_getinfeasiblesubproblem(task, whichsol, out inftask_ref);
                handle_res(res);
                // The new Task is built from this task and the native handle returned for the
                // subproblem.
                inftask = new Task(this, inftask_ref);

                return inftask;
            }
        }
        /// <summary>
        /// Obtains the infeasible subproblem.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        /// <param name="inftask">A new task that will contain the infeasible subproblem.</param>
        public void getinfeasiblesubproblem(soltype whichsol, out Task inftask)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                IntPtr inftask_;

                // As in the returning overload, the handle is wrapped only after handle_res has
                // checked the result code.
                res = MSK_XX_getinfeasiblesubproblem(task, whichsol, out inftask_);
                handle_res(res);
                inftask = new Task(this, inftask_);
            }
        }
        /// <summary>
        /// Writes a solution to a file.
        /// </summary>
        /// <param name="whichsol">Selects a solution.</param>
        public void writesolution(soltype whichsol, String filename)
        {
            lock (this)
            {
                rescode res = rescode.ok;
                IntPtr task = Native;
                byte[] _filename = null;

                if (filename != null)
                {
                    _filename = Utils.String_to_UTF8(filename);
                }

                res = MSK_XX_writesolution(task, whichsol, _filename);
                handle_res(res);
            }
        }

    } // class Task
} // namespace evnerel
