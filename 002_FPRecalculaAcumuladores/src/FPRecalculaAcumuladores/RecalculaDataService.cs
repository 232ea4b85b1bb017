using System;
using System.Collections;
using System.IO;
using WK;
using WK.Radar;
using WK.Radar.Data;
using WK.Radar.Folha;
using WK.Radar.Folha.Biz;
using WK.Radar.Folha.Biz.Ocorrencias;
using WK.Radar.Folha.Data;
using WK.Radar.Folha.Objetos;
using WK.Radar.Folha.Windows;
using WK.Radar.Objetos;
using WK.Radar.Windows;
using WK.Xml;

namespace FPRecalculaAcumuladores
{
	[SupportRemotingAttribute()]
	public class RecalculaDataService : FolhaFuncionarioDataService
    {
        private Hashtable hashEventos = null;
        /// <summary>
        /// Created on first read. Setting null makes the next read start an empty table.
        /// </summary>
        public Hashtable HashEventos
        {
            get
            {
                if (hashEventos == null)
                {
                    hashEventos = new Hashtable();
                }
                return hashEventos;
            }
            set
            {
                hashEventos = value;
            }
        }

        private Hashtable hashRegras = null;
        public Hashtable HashRegras
        {
            get
            {
                if (hashRegras == null)
                {
                    hashRegras = new Hashtable();
                }
                return hashRegras;
            }
            set
            {
                hashRegras = value;
            }
        }

        private Hashtable hashFuncionarios = null;
        public Hashtable HashFuncionarios
        {
            get
            {
                if (hashFuncionarios == null)
                {
                    hashFuncionarios = new Hashtable();
                }
                return hashFuncionarios;
            }
            set
            {
                hashFuncionarios = value;
            }
        }

        private EventoDataService dataServiceEvento = null;
        private EventoDataService DataServiceEvento
        {
            get
            {
                if (dataServiceEvento == null)
                    dataServiceEvento = new EventoDataService();

                return dataServiceEvento;
            }
        }

        private FuncionarioDataService dataServiceFuncionario = null;
        private FuncionarioDataService DataServiceFuncionario
        {
            get
            {
                if (dataServiceFuncionario == null)
                {
                    dataServiceFuncionario = new FuncionarioDataService();
                }

                return dataServiceFuncionario;
            }
        }

        #region Recalculo Informações Folha
        public bool RecalculaFolhaInfo
            (AbreEmpresaResult empresa
                , Competencia competenciaInicial
                , Competencia competenciaFinal
                , TipoFolha tipoFolha
                , WaitForm waitForm)
        {
            CalculoFiltro filtro = new CalculoFiltro();
            filtro.CompetenciaInicial = competenciaInicial;
            filtro.CompetenciaFinal = competenciaFinal;
            filtro.TipoFolha = tipoFolha;
            Calculo[] calculos = DataServiceCalculo.Busca(empresa, filtro);

            try
            {
                foreach (Calculo calculo in calculos)
                {
                    waitForm.Description = string.Format("Efetuando processamento de Informações Folha: {0}..", calculo.Competencia);

                    // FPAC calculations are not reprocessed here.
                    if (calculo.TipoFolhaGerada == TipoFolhaGerada.FPAC)
                        continue;

                    FolhaFuncionarioFiltro folhaFuncionarioFiltro = new FolhaFuncionarioFiltro();
                    folhaFuncionarioFiltro.AdicionaCalculo(calculo.Id);

                    // Busca informações do FOPA/FPAC
                    FolhaFuncionarioCollection[] folhaFuncionarioArray = this.Busca(empresa, folhaFuncionarioFiltro);

                    ParametrosComposicaoValores parametrosComposicaoValores = new ParametrosComposicaoValores(empresa);
                    Funcionario funcionario = null;

                    for (int indiceCollection = 0; indiceCollection < folhaFuncionarioArray.Length; indiceCollection++)
                    {
                        FolhaFuncionarioCollection folhaFuncionarioCollection = folhaFuncionarioArray[indiceCollection];
                        if (folhaFuncionarioCollection.Count == 0)
                            continue;

                        // The calculation is reread per collection so the composition parameters
                        // match that collection's IdCalculo.
                        parametrosComposicaoValores.Calculo = DataServiceCalculo.Le(empresa, folhaFuncionarioCollection.IdCalculo);
                        parametrosComposicaoValores.FolhaFuncionarioCollection = folhaFuncionarioCollection;
                        FolhaFuncionarioInfoCollection folhaFuncionarioInfoNovo = new FolhaFuncionarioInfoCollection();

                        #region Processa eventos
                        for (int indice = 0; indice < folhaFuncionarioCollection.Count; indice++)
                        {
                            FolhaFuncionario folhaFuncionario = folhaFuncionarioCollection[indice];
                            if (!folhaFuncionario.TemEventosCalculados)
                                continue;

                            // busca o Funcionario
                            funcionario = this.HashFuncionarios[folhaFuncionario.IdFuncionario] as Funcionario;
                            if (funcionario == null)
                            {
                                funcionario = this.DataServiceFuncionario.Le(empresa, folhaFuncionario.IdFuncionario);
                                this.HashFuncionarios.Add(funcionario.Id, funcionario);
                            }

                            ContextoCalculoFuncionarioSimplificado contexto = new ContextoCalculoFuncionarioSimplificado(funcionario, parametrosComposicaoValores);
                            ResultadoProcessamentoRegra resultadoProcessamento = null;
                            // Results are merged per information type. A second result of the same
                            // type adds its values to the first one instead of replacing it.
                            Hashtable hashInfoFolhaOperacoesSoma = new Hashtable();
                            EventoCalculadoCollection calculadosNovoFuncionario = new EventoCalculadoCollection();

                            // daqui pra baixo recalcula a Folha Funcionario
                            foreach (EventoCalculado eventoCalculado in folhaFuncionario.GetEventosCalculados())
                            {
                                resultadoProcessamento = this.ProcessaEvento(eventoCalculado, contexto, calculadosNovoFuncionario);
                                if (resultadoProcessamento == null)
                                    continue;

                                // guarda o novo valor do FolhaFuncionarioInfo
                                foreach (FolhaFuncionarioInfo folhaInfoNovo in resultadoProcessamento.InformacoesFolha)
                                {
                                    FolhaFuncionarioInfo folhaInfo = hashInfoFolhaOperacoesSoma[folhaInfoNovo.TipoInformacao] as FolhaFuncionarioInfo;
                                    // The folha type is stamped before the merge, so a merged
                                    // entry keeps the type set on its first result.
                                    folhaInfoNovo.TipoFolha = folhaFuncionarioCollection.TipoFolha;
                                    if (folhaInfo == null)
                                    {
                                        hashInfoFolhaOperacoesSoma.Add(folhaInfoNovo.TipoInformacao, folhaInfoNovo);
                                    }
                                    else // trata valores acumulados
                                    {
                                        folhaInfo.AdicionaValorInformacao(folhaInfoNovo.GetValores());
                                    }
                                }
                            }

                            // Totals come only from events whose rule ran without error, because
                            // ProcessaEvento adds to calculadosNovoFuncionario only on success.
                            FolhaFuncionarioInfo totalizadoresInfo = new FolhaFuncionarioInfo();
                            totalizadoresInfo.IdCalculo = folhaFuncionarioCollection.IdCalculo;
                            totalizadoresInfo.Competencia = folhaFuncionarioCollection.Competencia;
                            totalizadoresInfo.IdFuncionario = funcionario.Id;
                            totalizadoresInfo.TipoInformacao = TipoInformacaoFolha.Totalizadores;
                            totalizadoresInfo.TipoFolha = folhaFuncionarioCollection.TipoFolha;
                            totalizadoresInfo.AdicionaValorInformacao(new ValorFolhaFuncionario(TipoValorInformacaoFolha.TotalProventos, calculadosNovoFuncionario.TotalProventos));
                            totalizadoresInfo.AdicionaValorInformacao(new ValorFolhaFuncionario(TipoValorInformacaoFolha.TotalDescontos, calculadosNovoFuncionario.TotalDescontos));
                            totalizadoresInfo.AdicionaValorInformacao(new ValorFolhaFuncionario(TipoValorInformacaoFolha.TotalVantagens, calculadosNovoFuncionario.TotalVantagens));
                            totalizadoresInfo.AdicionaValorInformacao(new ValorFolhaFuncionario(TipoValorInformacaoFolha.TotalOutros, calculadosNovoFuncionario.TotalOutros));

                            hashInfoFolhaOperacoesSoma.Add(totalizadoresInfo.TipoInformacao, totalizadoresInfo);

                            foreach (FolhaFuncionarioInfo folhaInfoNovo in hashInfoFolhaOperacoesSoma.Values)
                            {
                                folhaFuncionarioInfoNovo.Add(folhaInfoNovo);
                            }
                        }
                        // This is written once per collection, even when no employee had
                        // calculated events and the collection is empty.
                        DataServiceInfoFolha.Grava(empresa, folhaFuncionarioInfoNovo);
                        #endregion
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return true;
        }

        /// <summary>
        /// Returns null when the event or rule can't be found, or when the rule raises a
        /// calculation occurrence, which is kept in contexto.Ocorrencias so the run goes on. Any
        /// other error is rethrown with the event code and employee.
        /// </summary>
        private ResultadoProcessamentoRegra ProcessaEvento(EventoCalculado eventoCalculado, ContextoCalculoFuncionarioSimplificado contexto, EventoCalculadoCollection eventoCalculadoCollection)
        {
            Regra regra = null;
            Evento evento = null;
            try
            {
                // Events are cached under "tabela/evento" so equal event ids from different tables
                // stay apart.
                evento = this.HashEventos[eventoCalculado.IdTabelaEventos + "/" + eventoCalculado.IdEvento] as Evento;
                if (evento == null)
                {
                    // verifica se o evento calculado existe na tabela usada na composição da folha (Natalina, Mensal)
                    evento = contexto.EventoBiz.Le(eventoCalculado.IdEvento);
                    if (evento == null)
                    {
                        return null;
                    }
                    this.HashEventos.Add(eventoCalculado.IdTabelaEventos + "/" + eventoCalculado.IdEvento, evento);
                }

                // Rules are cached by the evento.Regra text, so events sharing a rule reuse one
                // instance.
                regra = this.HashRegras[evento.Regra] as Regra;
                if (regra == null)
                {
                    regra = contexto.RegraBiz.Le(evento.Regra);
                    if (regra == null)
                    {
                        return null;
                    }
                    this.HashRegras.Add(evento.Regra, regra);
                }

                ResultadoProcessamentoRegra resultadoProcessamentoRegra = regra.ProcessaEvento(contexto, eventoCalculado);
                // The event is only counted after its rule ran, so a failed rule leaves it out of
                // the totals.
                eventoCalculadoCollection.Add(eventoCalculado, evento);
                return resultadoProcessamentoRegra;
            }
            catch (Ocorrencias.OcorrenciaCalculoException ex)
            {
                contexto.Ocorrencias.Add(ex);
            }
            catch (Exception ex)
            {
                throw new WK.WKBizException(
                    "Não foi possível calcular a regra do evento '" + (evento != null ? evento.Codigo.ToString() : "") + "'" + Environment.NewLine +
                    "Funcionário = " + contexto.Funcionario.Codigo + " " + contexto.Funcionario.Nome,
                    ex);
            }
            return null;
        }
        #endregion

        #region Recalculo Centro de Custo
        public bool RecalculaCentroCusto
            (AbreEmpresaResult empresa
                , Competencia competenciaInicial
                , Competencia competenciaFinal
                , TipoInformacao[] tiposInformacao
                , WaitForm waitForm)
        {
            FolhaFuncionarioBiz folhaFuncionarioBiz = new FolhaFuncionarioBiz(empresa);
            ProvisaoBiz provisaoBiz = new ProvisaoBiz(empresa);

            try
            {
                // busca as folhas
                CalculoFiltro calculoFiltro = new CalculoFiltro();
                calculoFiltro.CompetenciaInicial = competenciaInicial;
                calculoFiltro.CompetenciaFinal = competenciaFinal;
                // Only monthly folhas are apportioned, along with rescisão and férias
                // calculations.
                calculoFiltro.TipoFolha = TipoFolha.Mensal;
                calculoFiltro.IncluirRescisao = true;
                calculoFiltro.IncluirFerias = true;
                Calculo[] calculos = DataServiceCalculo.Busca(empresa, calculoFiltro);

                // monta hash de funcionario (obtem inclusive inativos)
                FuncionarioFiltro funcionarioFiltro = new FuncionarioFiltro();
                // Dismissed employees and inactive branches are loaded so older folhas still find
                // their employee. Entries with no matching employee are skipped.
                funcionarioFiltro.IncluirFiliaisInativas = true;
                funcionarioFiltro.IncluirDemitidos = true;
                Funcionario[] funcionarios = this.DataServiceFuncionario.Busca(empresa, funcionarioFiltro);
                WKHashTable<Funcionario> hashFuncionarios = new WKHashTable<Funcionario>(funcionarios, "Id");

                Funcionario funcionario = null;
                FolhaFuncionarioCollection folhaFCollection = null;
                FolhaFuncionario folhaFuncionario = null;
                FolhaFuncionarioFiltro folhaFuncionarioFiltro = null;
                FolhaFuncionarioInfoCollection folhaFuncionarioInfoCollection = null;

                foreach (Calculo calculo in calculos)
                {
                    waitForm.Description = string.Format("Efetuando rateio por centro de custo: {0}..", calculo.Competencia);

                    // verifica se deve efetuar o rateio do documento tipo 'Provisao'
                    if (Array.IndexOf(tiposInformacao, TipoInformacao.Provisao) != -1)
                    {
                        ArrayList provisoesList = new ArrayList();
                        ProvisaoCollection provisaoFCollection = null;
                        ProvisaoFuncionario[] provisaoArray = null;
                        provisaoArray = DataServiceProvisao.Busca(empresa, calculo);

                        foreach (ProvisaoFuncionario provisao in provisaoArray)
                        {
                            funcionario = hashFuncionarios[provisao.IdFuncionario];
                            if (funcionario == null)
                                continue;

                            provisaoFCollection = provisaoBiz.FazRateioCentroCusto(calculo, funcionario, provisao);
                            if (provisaoFCollection != null)
                                provisoesList.AddRange(provisaoFCollection.GetProvisoes());
                        }

                        // Provisions and folhas are saved only when the apportionment returned at
                        // least one entry.
                        if (provisoesList.Count > 0)
                        {
                            provisaoFCollection = new ProvisaoCollection((ProvisaoFuncionario[]) provisoesList.ToArray(typeof (ProvisaoFuncionario)));
                            DataServiceProvisao.GravaCentroCusto(empresa, ref provisaoFCollection);
                        }
                    }

                    // verifica se deve efetuar o rateio do documento tipo 'Folha'
                    if (Array.IndexOf(tiposInformacao, TipoInformacao.Folha) != -1)
                    {
                        ArrayList folhasList = new ArrayList();
                        folhaFuncionarioFiltro = new FolhaFuncionarioFiltro();
                        folhaFuncionarioFiltro.AdicionaCalculo(calculo.Id);

                        // Busca informações do FOPA/FPAC
                        FolhaFuncionarioCollection[] folhaFuncionarioArray = this.Busca(empresa, folhaFuncionarioFiltro);

                        foreach (FolhaFuncionarioCollection folhaFuncionarioCollection in folhaFuncionarioArray)
                        {
                            if (folhaFuncionarioCollection == null)
                                continue;

                            for (int indice = 0; indice < folhaFuncionarioCollection.Count; indice++)
                            {
                                folhaFuncionario = folhaFuncionarioCollection[indice];
                                if (!folhaFuncionario.TemEventosCalculados)
                                    continue;

                                funcionario = hashFuncionarios[folhaFuncionario.IdFuncionario];
                                if (funcionario == null)
                                    continue;

                                /*
                                * Se a Folha for retornada por um cache a coleção de informações será nula
                                */
                                FolhaFuncionarioInfoFiltro folhaFuncionarioInfoFiltro = new FolhaFuncionarioInfoFiltro();
                                folhaFuncionarioInfoFiltro.AdicionaCalculo(calculo.Id);
                                folhaFuncionarioInfoFiltro.AdicionaFuncionario(funcionario.Id);
                                // The info collection is reread from storage for each employee so
                                // the apportionment sees it even when the folha came from the
                                // cache.
                                folhaFuncionarioInfoCollection = new FolhaFuncionarioInfoCollection(DataServiceInfoFolha.Busca(empresa, folhaFuncionarioInfoFiltro));
                                if (folhaFuncionarioInfoCollection != null && folhaFuncionarioInfoCollection.Count > 0)
                                {
                                    folhaFuncionario.AdicionaFolhaFuncionarioInfo(folhaFuncionarioInfoCollection);
                                }

                                folhaFCollection = folhaFuncionarioBiz.FazRateioCentroCusto(calculo, funcionario, folhaFuncionario);
                                if (folhaFCollection != null)
                                    folhasList.AddRange(folhaFCollection.GetFolhas());
                            }
                        }

                        if (folhasList.Count > 0) // só atualiza se teve alguma alteração
                        {
                            FolhaFuncionarioDataServiceBase.FolhaFuncionarioUserData userData =
                                new FolhaFuncionarioUserData(empresa, calculo);

                            // All apportioned folhas of the calculation are saved as one
                            // collection. Its competência, folha type and IdCalculo choose the
                            // cost centre XML file and the key inside it.
                            folhaFCollection = new FolhaFuncionarioCollection((FolhaFuncionario[]) folhasList.ToArray(typeof (FolhaFuncionario)));

                            // grava rateio das folhas no XML
                            this.CacheFOPACentroCusto[this.LocalArquivoCentroCusto(empresa, folhaFCollection.Competencia)].Update(
                                    new XmlKeyAttributeValues(
                                        folhaFCollection.TipoFolha, folhaFCollection.IdCalculo),
                                        folhaFCollection, userData);

                            // grava rateio das colecões do tipo 'FolhaFuncionarioInfo'
                            folhaFuncionarioInfoCollection = folhaFCollection.GetInformacoesFolhaFuncionario();
                            if (folhaFuncionarioInfoCollection != null && folhaFuncionarioInfoCollection.Count > 0)
                            {
                                DataServiceInfoFolha.GravaCentroCusto(empresa, folhaFuncionarioInfoCollection);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return true;
        }
        #endregion

        #region Consiste RAIS
        public bool ConsisteValoresRais
            (WK.Radar.Folha.Objetos.Rais obj
                , AbreEmpresaResult[] empresas
                , string caminho, WaitForm waitForm)
        {
            // The biz object is built for the current company, not for the companies passed in.
            RaisBiz biz = new RaisBiz(RadarInstance.EmpresaAtual);
            try
            {
                biz.ConsisteValoresRais(obj, empresas, null, waitForm.GetRemoteEventHandler(), caminho);
                // After the check, raisdif.txt in the parent folder of caminho is opened with the
                // program the system has for it.
                System.Diagnostics.Process.Start(System.IO.Directory.GetParent(caminho) + @"\raisdif.txt");
            }
            catch
            {
                throw;
            }
            return true;
        }
        #endregion

        #region Caminho FOPA e FOPA CC
        internal string LocalArquivo(AbreEmpresaResult empresa, Competencia competencia)
        {
            // Example: month 3 of 2024 gives "fopa0324.xml" inside the folha data folder. A year
            // of two digits or fewer is used as it stands.
            string mesNome = competencia.Mes.ToString("D2");

            string anoCortado = competencia.Ano.ToString();
            if (anoCortado.Length > 2)
                anoCortado = anoCortado.Remove(0, 2);

            return string.Format("{0}fopa{1}{2}.xml", RadarInstalacao.GetDiretorioDados(Modulo.Folha, empresa.Empresa), mesNome, anoCortado);
        }

        internal string LocalArquivoCentroCusto(AbreEmpresaResult empresa, Competencia competencia)
        {

            // Same naming as LocalArquivo with the "focc" prefix. Month 11 of 2023 gives
            // "focc1123.xml".
            string mesNome = competencia.Mes.ToString("D2");

            string anoCortado = competencia.Ano.ToString();
            if (anoCortado.Length > 2)
                anoCortado = anoCortado.Remove(0, 2);

            return string.Format("{0}focc{1}{2}.xml", RadarInstalacao.GetDiretorioDados(Modulo.Folha, empresa.Empresa), mesNome, anoCortado);
        }
        #endregion

        #region recalculaAcumuladores
        public bool RecalculaAcumuladores
            (AbreEmpresaResult empresa
                , Competencia competenciaInicial
                , Competencia competenciaFinal
                , TipoAcumulador[] tiposAcumulador
                , WaitForm waitForm)
        {
            // Busca informações do FOPA/FPAC
            FolhaFuncionarioFiltro filtro = new FolhaFuncionarioFiltro();
            filtro.CompetenciaInicial = competenciaInicial;
            filtro.CompetenciaFinal = competenciaFinal;
            FolhaFuncionarioCollection[] folhaFuncionario = this.Busca(empresa, filtro);
            try
            {
                for (int indiceCollection = 0; indiceCollection < folhaFuncionario.Length; indiceCollection++)
                {
                    FolhaFuncionarioCollection folhaFuncionarioCollection = folhaFuncionario[indiceCollection];
                    if (folhaFuncionarioCollection.Count != 0)
                    {
                        waitForm.Description = string.Format("Efetuando cálculo de acumuladores: {0}..", folhaFuncionarioCollection.Competencia);

                        #region Processa eventos
                        for (int indice = 0; indice < folhaFuncionarioCollection.Count; indice++)
                        {
                            FolhaFuncionario folha = folhaFuncionarioCollection[indice];
                            if (!folha.TemEventosCalculados)
                                continue;

                            // Each accumulator type is rebuilt independently, so the order of
                            // tiposAcumulador doesn't change the results.
                            foreach (TipoAcumulador tipoAcumulador in tiposAcumulador)
                            {
                                this.GeraValoresAcumuladores(empresa, ref folha, tipoAcumulador);
                            }
                        }
                        #endregion
                        // Only FOPA and FPAC results are saved: FOPA to the monthly XML, FPAC
                        // through the values composition. If the calculation can't be read,
                        // nothing is saved for the collection.
                        Calculo calculo = DataServiceCalculo.Le(empresa, folhaFuncionarioCollection.IdCalculo);
                        if (calculo != null)
                        {
                            if (calculo.TipoFolhaGerada == TipoFolhaGerada.FOPA)
                            {
                                FolhaFuncionarioUserData userData = new FolhaFuncionarioUserData(empresa, calculo);
                                this.CacheFOPA[this.LocalArquivo(empresa, folhaFuncionarioCollection.Competencia)].
                                    Update(new XmlKeyAttributeValues(folhaFuncionarioCollection.TipoFolha, folhaFuncionarioCollection.IdCalculo),
                                    folhaFuncionarioCollection, userData);
                            }
                            if (calculo.TipoFolhaGerada == TipoFolhaGerada.FPAC)
                            {
                                DataServiceComposicaoValoresFolha.Grava(empresa, calculo, ref folhaFuncionarioCollection);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return true;
        }

        /// <summary>
        /// Gera o valor Base do acumulador para os eventos calculados na folha.
        /// </summary>
        /// <param name="tipoAcumulador">Tipo do Acumulador para ser calculado.</param>
        private void GeraValoresAcumuladores(AbreEmpresaResult empresa, ref FolhaFuncionario folha, TipoAcumulador tipoAcumulador)
        {
            // Totalizador gerado para substituir o existente
            Totalizador totalizadorNovo = new Totalizador(tipoAcumulador);
            totalizadorNovo.Competencia = folha.Competencia;
            totalizadorNovo.IdFuncionario = folha.IdFuncionario;

            //Totalizador Antigo que sera reaproveitado para manter referencia e valores calculados
            Totalizador totalizadorAntigo = new Totalizador();
            foreach (Totalizador totalizadorExistente in folha.GetTotalizadores())
            {
                if (totalizadorExistente.TipoAcumulador == tipoAcumulador)
                {
                    totalizadorAntigo = new Totalizador(totalizadorExistente);
                    break;
                }
            }
            // Removal happens before any accumulation, while totalizadorNovo holds only the type,
            // competência and employee.
            folha.RemoveTotalizador(totalizadorNovo);

            foreach (EventoCalculado eventoCalculado in folha.GetEventosCalculados())
            {
                Evento evento = this.DataServiceEvento.Le(empresa, eventoCalculado.IdEvento);
                if (evento == null)
                {
                    continue;
                }
                // caso seja autonomo ignora alguns totalizadores
                Funcionario funcionario = this.DataServiceFuncionario.Le(empresa, folha.IdFuncionario);
                if (funcionario == null)
                {
                    continue;
                }
                FuncionarioFolhaInformacaoAdicional informacaoAdicional = funcionario.GetInformacaoAdicional(Modulo.Folha) as FuncionarioFolhaInformacaoAdicional;
                if (informacaoAdicional == null)
                {
                    continue;
                }
                // Employees with category code 11 skip the INSS and FGTS accumulator types listed
                // here. Their events still go through the 13th-difference checks below, which come
                // after this, so those totals are skipped too.
                if (informacaoAdicional.CodigoCategoria == 11 && (
                    tipoAcumulador == TipoAcumulador.INSS || tipoAcumulador == TipoAcumulador.INSSIndenizajuiz
                    || tipoAcumulador == TipoAcumulador.INSSAutonomo || tipoAcumulador == TipoAcumulador.FGTS
                    || tipoAcumulador == TipoAcumulador.INSS139salario || tipoAcumulador == TipoAcumulador.FGTSAviso
                    || tipoAcumulador == TipoAcumulador.INSSAPosentadoria))
                {
                    continue;
                }
                // Contabiliza valores para evento de diferenças dos 13º IRRF e INSS
                if (tipoAcumulador == TipoAcumulador.I13SalarioIRRFDiferencas && evento.Regra.Contains("WK.Radar.Folha.Regras.RegraIRRF13SalarioDiferencas, WK.Radar.Folha.Regras"))
                {
                    totalizadorNovo.ValorCalculado += eventoCalculado.ValorCalculado;
                }
                else if (tipoAcumulador == TipoAcumulador.I13SalarioINSSDiferencas && evento.Regra.Contains("WK.Radar.Folha.Regras.RegraINSS13SalarioDiferencas, WK.Radar.Folha.Regras"))
                {
                    totalizadorNovo.ValorCalculado += eventoCalculado.ValorCalculado;
                }

                // Calculo de valores
                TipoOperacao operacao = TipoOperacao.Ignorar;
                // If several accumulators on the event match the type, the last match decides the
                // operation.
                foreach (Acumulador acumulador in evento.GetAcumuladores())
                {
                    if (acumulador.Tipo == tipoAcumulador)
                    {
                        operacao = acumulador.Operacao;
                    }
                }

                if (operacao != TipoOperacao.Ignorar)
                {
                    if (operacao == TipoOperacao.Adicao)
                    {
                        totalizadorNovo.ValorAcumulado += eventoCalculado.ValorCalculado;
                    }
                    else if (operacao == TipoOperacao.Subtracao)
                    {
                        totalizadorNovo.ValorAcumulado -= eventoCalculado.ValorCalculado;
                        // Zera o saldo negativo
                        if (totalizadorNovo.ValorAcumulado < 0)
                            totalizadorNovo.ValorAcumulado = 0;

                    }
                    else
                    {
                        // Any operation other than Ignorar, Adicao or Subtracao stops the whole
                        // recalculation.
                        throw new InvalidOperationException(
                            string.Format("Acumulador '{0}' não definido para o evento. IdEvento={1}, IdTabelaEventos={2}."
                                , EnumHelper.GetDescricao(tipoAcumulador), evento.Id, evento.IdTabelaEventos));
                    }
                }
            }

            // The old base, reference and calculated value are carried over only when something
            // was accumulated. A zero result keeps only the difference values found above and
            // loses the old base.
            if (totalizadorNovo.ValorAcumulado != 0)
            {
                totalizadorNovo.ValorBase = totalizadorAntigo.ValorBase;
                totalizadorNovo.ValorCalculado += totalizadorAntigo.ValorCalculado;
                totalizadorNovo.Referencia = totalizadorAntigo.Referencia;
            }
            // The totalizer is always added, even with zero values.
            folha.AdicionaTotalizador(totalizadorNovo);
        }
        #endregion
    }
}
