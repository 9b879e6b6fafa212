/*
 * Shows one contractor's return protocols and lets the user turn checked return or regeneration
 * positions into protocols through an online service. When the form opens, it builds the list
 * columns, loads protocols and positions from the repository, and then asks the service for the
 * current status of the loaded positions and saves those statuses back. The positions are kept in
 * _positions. They are shown in two checkable lists, split by IsRegeneration, and only positions
 * with no protocol appear; each row carries its DTO in Tag. Creating a protocol needs
 * ActivateOnlineInbound to set _ieService first. It then sends the MP ids of the checked positions
 * and a package count, stores the returned protocol, links the accepted positions to it, saves its
 * PDF and reloads the lists.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Drawing;
using System.Windows.Forms;
using SelroTro.Komponenty.TreeList;
using SelroTro.ObiektyDanych;
using SelroTro.Ogolne;
using SelroTro.Ogolne.Dto;
using SelroTro.Ogolne.Dto.ZwrotyPH;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Infrastructure;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Services;
using SelroTro.UslugiZewnetrzne.InboundWebApi.Services.Contracts;
using SelroTro.UslugiZewnetrzne.MPWebApiBase.Models;
using SelroTro.UslugiZewnetrzne.MPWebApiBase.Services.ECommerceRestClient;
using SelroTro.UslugiZewnetrzne.ZwrotyPH.Models;
using SelroTro.Zwrotnica;
using SelroTro.Zwrotnica.Interfaces;
using System.Collections.Generic;
using SelroTro.Dokumenty;
using System.Collections;

namespace SelroTro.DostawyZwroty
{
    public partial class FmProtokolyZwrotow : Form
    {
        /// <summary>
        /// Column positions in clvProtocols. The values are used as both Columns and SubItems
        /// indexes, so their order must match the Columns.Add calls in CreateProtocolsClvColumns.
        /// </summary>
        enum ProtocolsColumns
        {
            ProtocolId = 0,
            Barcode,
            CreationDate
        }

        /// <summary>
        /// Column positions shared by both position lists. Values 0 to 6 must follow the seven
        /// Columns.Add calls in CreateReturnPositionsClvColumns and in
        /// CreateRegenerationPositionsClvColumns, so a new column has to be added at the same place
        /// in the enum and in both methods.
        /// </summary>
        enum PositionsColumns
        {
            PositionId = 0,
            Name,
            Prefix,
            Index,
            Quantity,
            Invoice,
            Status
        }


        /// <summary>
        /// Created in the constructor and used for every read and write of protocols and positions
        /// on this form.
        /// </summary>
        private readonly IReturnsAndComplaintsPHRepository _returnsAndComplaintsRepository;
        /// <summary>
        /// Assigned only by ActivateOnlineInbound, so every call through it has to come after that
        /// method has returned true.
        /// </summary>
        private IApiReturnsEService _ieService;
        /// <summary>
        /// Chooses which protocols LoadProtocolsData requests. It starts as false, which matches
        /// inProgressRb being checked in the designer.
        /// </summary>
        private bool _protocolsSettledFilter;
        private readonly CLKontrahent _contractor;
        /// <summary>
        /// Everything the repository returned for this contractor, including positions already
        /// linked to a protocol. The lists show a filtered subset, while UpdatePositionsStatuses
        /// works on the whole array. It is replaced on every LoadPositionsData.
        /// </summary>
        private PositionReturnPHDtoWithArticlePropertiesDto[] _positions;


        public FmProtokolyZwrotow(CLKontrahent contractor)
        {
            // Columns are created before any rows are loaded, and LoadData must run before the two
            // status refreshes because they read _positions. Regeneration positions are refreshed
            // first, then return positions. Each refresh calls ActivateOnlineInbound on its own,
            // so a missing URL or missing access data can show its message twice while the form
            // opens.
            InitializeComponent();
            _returnsAndComplaintsRepository = new ZWPozycje();
            _contractor = contractor;
            createZDFromFKZBt.Visible = false;
            printProtocolPDFBt.Visible = false;
            CreateColumns();
            LoadData();
            UpdatePositionsStatuses(true);
            UpdatePositionsStatuses(false);
            // Hiding the radio panel leaves the protocols list fixed on the in-progress filter,
            // because neither radio handler can then be triggered by the user.
            panel1.Visible = false;
        }

        /// <summary>
        /// Returns true only after a new _ieService has been built. It returns false without
        /// building a client when the contractor has no online supplier or it is inactive, when the
        /// endpoint has no base URL, when the user has no access data, or when creating the client
        /// throws. The last three cases also show a message to the user. On a false result
        /// _ieService keeps whatever value it had before.
        /// </summary>
        private bool ActivateOnlineInbound()
        {
            if (_contractor.DostawcaOnLine == null || _contractor.DostawcaOnLine.Aktywny == false)
            {
                return false;
            }

            var endpointsInboundManager = new EndpointsInboundManager(_contractor.Kontr_id, CLOgolne.AktualnieWybranaFilia);
            if (!string.IsNullOrEmpty(endpointsInboundManager.GetEndpointData().BasicURLAddress))
            {
                if (string.IsNullOrEmpty(CLUzytkownik.Uzytkownik.DaneDostepoweSA))
                {
                    new CLKomunikaty().Informacja("Brak danych dostępowych do eSerwisu dla użytkownika " + CLUzytkownik.Uzytkownik.NazwiskoImie);
                    return false;
                }

                // The access-data string is deserialized twice, once for the login and once for
                // the password. The scope is always "returns".
                var user = new UserRole { 
                    Name = CLUzytkownik.Uzytkownik.DaneDostepoweSA.ToObject<DaneDostepoweSA>().Login, 
                    Password = CLUzytkownik.Uzytkownik.DaneDostepoweSA.ToObject<DaneDostepoweSA>().Password, 
                    Scope = "returns"
                };
                // An exception from building the REST client or the service is shown in an error
                // box and becomes a false result instead of propagating.
                try
                {
                    IRestManagementClient restClient = new RestManagementClient(endpointsInboundManager.GetEndpointData().BasicURLAddress, endpointsInboundManager.GetEndpointIdentity(), user);
                    _ieService = new SelroTro.UslugiZewnetrzne.InboundWebApi.Services.EService(restClient, endpointsInboundManager.GetEndpointData());

                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                new CLKomunikaty().Informacja("Brak zdefiniowanych adresów eSerwisu");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the MP ids of every loaded position whose IsRegeneration equals the argument,
        /// saves the statuses the portal returns and rebuilds both position lists; the protocols
        /// list is not reloaded. Example: if _positions holds regeneration positions with MP ids 10
        /// and 11 and a return position with MP id 12, a call with true sends [10, 11].
        /// </summary>
        private void UpdatePositionsStatuses(bool isRegeneration)
        {
            if (!ActivateOnlineInbound())
            {
                return;
            }
            // The progress window is shown before the empty-list check, so both the early return
            // and the finally block below must close it.
            var fmProgress = new FmProgressMaly("Wczytywanie i aktualizacja danych", false, FormBorderStyle.FixedSingle);
            fmProgress.Pokaz();
            var positionIdsMP = new List<int>();
            // This reads _positions, not the visible list, so positions already attached to a
            // protocol are included in the status check.
            foreach (var position in _positions.Where(p => p.IsRegeneration == isRegeneration))
            {
                positionIdsMP.Add(position.PositionReturnIdMP);
            }

            if (positionIdsMP.Count == 0)
            {
                fmProgress.Zamknij();
                return;
            }
            
            try
            {
                var response = _ieService.VerifyReturnPHPositionStatus(positionIdsMP.ToArray());
                var positionsToUpdate = new List<PositionReturnPHDto>();
                // Each response item is matched to a loaded position by converting ReturnItemId to
                // int and comparing it with PositionReturnIdMP. The position's fields are copied
                // into a new DTO, and only Status comes from the response's ItemStatusCode.
                foreach (var pozycjaDoZwrotu in response.ReturnItemsStatus)
                {
                    var position = _positions.FirstOrDefault(p => p.PositionReturnIdMP == Convert.ToInt32(pozycjaDoZwrotu.ReturnItemId));

                    PositionReturnPHDto p = new PositionReturnPHDto()
                    {
                        PositionId = position.PositionId,
                        PositionReturnIdMP = position.PositionReturnIdMP,
                        Quantity = position.Quantity,
                        Status = Convert.ToInt32(pozycjaDoZwrotu.ItemStatusCode),
                        WzdId = position.WzdId,
                        InvoiceName = position.InvoiceName
                    };

                    positionsToUpdate.Add(p);
                }
                // All statuses are written in one batch. The reload then replaces _positions and
                // both lists, so the Status column shows the new StatusMessage values.
                _returnsAndComplaintsRepository.UpdatePositionReturnsPHStatus(positionsToUpdate.ToArray());
                LoadPositionsData();
            }
            finally
            {
                fmProgress.Zamknij();
            }
        }

        private void LoadData()
        {
            // Protocols and positions load independently. Only positions feed _positions, which
            // the status refresh and protocol creation depend on.
            LoadProtocolsData();
            LoadPositionsData();
        }

        private void LoadPositionsData()
        {
            // The repository filters by the given status set and by the contractor id. Both tabs
            // then keep only rows with no ProtocolId: IsRegeneration false goes to the return tab
            // and true goes to the regeneration tab.
            _positions = _returnsAndComplaintsRepository.GetAllPositionReturnsPHWithCorrectStatuses(PositionReturnPHDto.STATUSES_WHERE_POSITIONS_CANNOT_BE_DELETED, _contractor.Kontr_id);

            var positionsWithoutProtocol = _positions.Where(p => p.ProtocolId == null && p.IsRegeneration == false);
            LoadPositions(positionsWithoutProtocol, clvReturnPositions);

            var regenerationPositionsWithoutProtocol = _positions.Where(p => p.ProtocolId == null && p.IsRegeneration == true);
            LoadPositions(regenerationPositionsWithoutProtocol, clvRegenerationPositions);

        }

        private void LoadPositions(IEnumerable<PositionReturnPHDtoWithArticlePropertiesDto> positions, ContainerListView clv)
        {
            // Clearing first makes each load replace the rows instead of appending to them; an
            // empty sequence leaves the list empty.
            clv.Items.Clear();
            foreach (PositionReturnPHDtoWithArticlePropertiesDto returnPositionPH in positions)
            {
                CreateSubItemOfPosition(returnPositionPH, clv);
            }
        }

        private void LoadProtocolsData()
        {
            // Rebuilds clvProtocols from scratch with either settled or in-progress protocols,
            // according to _protocolsSettledFilter.
            ProtocolReturnPHDto[] protocols = _returnsAndComplaintsRepository.GetAllReturnProtocols(_contractor.Kontr_id, _protocolsSettledFilter);
            clvProtocols.Items.Clear();
            foreach (ProtocolReturnPHDto returnProtocolPH in protocols)
            {
                CreateSubItemOfProtocol(returnProtocolPH);
            }
        }

        private void CreateSubItemOfPosition(PositionReturnPHDtoWithArticlePropertiesDto returnPositionPH, ContainerListView clv)
        {
            // Tag holds the DTO, which CreateProtocol reads back from the checked rows. Id is set
            // to PositionId, and the cell texts are addressed by PositionsColumns index.
            ContainerListViewItem subItem = clv.Items.Add("");
            subItem.Tag = returnPositionPH;
            subItem.Id = returnPositionPH.PositionId;
            subItem.SubItems[(int)PositionsColumns.PositionId].Text = returnPositionPH.PositionId.ToString();
            subItem.SubItems[(int)PositionsColumns.Name].Text = returnPositionPH.ArticleName;
            subItem.SubItems[(int)PositionsColumns.Prefix].Text = returnPositionPH.ArticlePrefix;
            subItem.SubItems[(int)PositionsColumns.Index].Text = returnPositionPH.ArticleIndex;
            subItem.SubItems[(int)PositionsColumns.Quantity].Text = returnPositionPH.Quantity.ToString();
            subItem.SubItems[(int)PositionsColumns.Invoice].Text = returnPositionPH.InvoiceName;
            subItem.SubItems[(int)PositionsColumns.Status].Text = returnPositionPH.StatusMessage;
        }

        private void CreateSubItemOfProtocol(ProtocolReturnPHDto returnProtocolPH)
        {
            // Same pattern as for positions: the DTO goes into Tag, ProtocolId into Id, and the
            // texts are placed by ProtocolsColumns index.
            ContainerListViewItem subItem = clvProtocols.Items.Add("");
            subItem.Tag = returnProtocolPH;
            subItem.Id = returnProtocolPH.ProtocolId;
            subItem.SubItems[(int)ProtocolsColumns.ProtocolId].Text = returnProtocolPH.ProtocolId.ToString();
            subItem.SubItems[(int)ProtocolsColumns.Barcode].Text = returnProtocolPH.Barcode;
            subItem.SubItems[(int)ProtocolsColumns.CreationDate].Text = returnProtocolPH.CreationDate.ToString();
        }

        /// <summary>
        /// Runs in the constructor before LoadData, so every column exists by the time rows are
        /// filled by column index.
        /// </summary>
        private void CreateColumns()
        {
            //Protokoły
            CreateProtocolsClvColumns();
            //Pozycje do zwrotu
            CreateReturnPositionsClvColumns();
            //Pozycje regeneracyjne
            CreateRegenerationPositionsClvColumns();
        }

        /// <summary>
        /// Adds the seven columns in PositionsColumns order, sets how each column sorts, and
        /// applies an initial sort on the Id column. CreateRegenerationPositionsClvColumns repeats
        /// the same layout for the other tab, so a change made here needs to be made there too.
        /// </summary>
        private void CreateReturnPositionsClvColumns()
        {
            clvReturnPositions.Columns.Add("Id", 150, ContentAlignment.BottomLeft);
            clvReturnPositions.Columns.Add("Nazwa", 200, ContentAlignment.MiddleLeft);
            clvReturnPositions.Columns.Add("Prefiks", 80, ContentAlignment.MiddleLeft);
            clvReturnPositions.Columns.Add("Indeks", 100, ContentAlignment.MiddleLeft);
            clvReturnPositions.Columns.Add("Ilość", 80, ContentAlignment.MiddleCenter);
            clvReturnPositions.Columns.Add("Faktura", 100, ContentAlignment.MiddleCenter);
            clvReturnPositions.Columns.Add("Status", 250, ContentAlignment.BottomRight);

            clvReturnPositions.Columns[(int)PositionsColumns.PositionId].MinimumWidth = 50;
            clvReturnPositions.Columns[(int)PositionsColumns.PositionId].SortDataType = SortDataType.String;
            clvReturnPositions.Columns[(int)PositionsColumns.Name].SortDataType = SortDataType.Text;
            clvReturnPositions.Columns[(int)PositionsColumns.Prefix].SortDataType = SortDataType.Text;
            clvReturnPositions.Columns[(int)PositionsColumns.Index].SortDataType = SortDataType.Text;
            clvReturnPositions.Columns[(int)PositionsColumns.Quantity].SortDataType = SortDataType.String;
            clvReturnPositions.Columns[(int)PositionsColumns.Invoice].SortDataType = SortDataType.Text;
            clvReturnPositions.Columns[(int)PositionsColumns.Status].SortDataType = SortDataType.Text;
            clvReturnPositions.Sort((int)PositionsColumns.PositionId, true, true);
        }

        private void CreateRegenerationPositionsClvColumns()
        {
            clvRegenerationPositions.Columns.Add("Id", 150, ContentAlignment.BottomLeft);
            clvRegenerationPositions.Columns.Add("Nazwa", 200, ContentAlignment.MiddleLeft);
            clvRegenerationPositions.Columns.Add("Prefiks", 80, ContentAlignment.MiddleLeft);
            clvRegenerationPositions.Columns.Add("Indeks", 100, ContentAlignment.MiddleLeft);
            clvRegenerationPositions.Columns.Add("Ilość", 80, ContentAlignment.MiddleCenter);
            clvRegenerationPositions.Columns.Add("Faktura", 100, ContentAlignment.MiddleCenter);
            clvRegenerationPositions.Columns.Add("Status", 250, ContentAlignment.BottomRight);

            clvRegenerationPositions.Columns[(int)PositionsColumns.PositionId].MinimumWidth = 50;
            clvRegenerationPositions.Columns[(int)PositionsColumns.PositionId].SortDataType = SortDataType.String;
            clvRegenerationPositions.Columns[(int)PositionsColumns.Name].SortDataType = SortDataType.Text;
            clvRegenerationPositions.Columns[(int)PositionsColumns.Prefix].SortDataType = SortDataType.Text;
            clvRegenerationPositions.Columns[(int)PositionsColumns.Index].SortDataType = SortDataType.Text;
            clvRegenerationPositions.Columns[(int)PositionsColumns.Quantity].SortDataType = SortDataType.String;
            clvRegenerationPositions.Columns[(int)PositionsColumns.Invoice].SortDataType = SortDataType.Text;
            clvRegenerationPositions.Columns[(int)PositionsColumns.Status].SortDataType = SortDataType.Text;
            clvRegenerationPositions.Sort((int)PositionsColumns.PositionId, true, true);
        }

        /// <summary>
        /// Adds three columns in ProtocolsColumns order. The creation date sorts as DateTime, and
        /// the list is sorted on Id at first.
        /// </summary>
        private void CreateProtocolsClvColumns()
        {
            clvProtocols.Columns.Add("Id", 150, ContentAlignment.BottomLeft);
            clvProtocols.Columns.Add("Kod kreskowy", 200, ContentAlignment.MiddleLeft);
            clvProtocols.Columns.Add("Data utworzenia", 150, ContentAlignment.BottomRight);

            clvProtocols.Columns[(int)ProtocolsColumns.ProtocolId].MinimumWidth = 50;
            clvProtocols.Columns[(int)ProtocolsColumns.ProtocolId].SortDataType = SortDataType.String;
            clvProtocols.Columns[(int)ProtocolsColumns.Barcode].SortDataType = SortDataType.Text;
            clvProtocols.Columns[(int)ProtocolsColumns.CreationDate].SortDataType = SortDataType.DateTime;
            clvProtocols.Sort((int)ProtocolsColumns.ProtocolId, true, true);

        }

        private int CreateZDDocument()
        {
            string uwagi = "";
            var f = new SelroTro.Dokumenty.FmDokSzczegoly("'Z'", _contractor.Kontr_id, uwagi, _contractor.Skonto, "", true);

            f.ShowDialog();
            if (f.DialogResult != DialogResult.OK)
            {
                return 0;
            }

            int result = new ZWSprzedaz().UtworzDokumentSpPrzygot('Z',
                                                     _contractor.Kontr_id,
                                                     CLOgolne.WalutaDomyslna,
                                                     KursExportowy.ZwrocKursyExportowe()[CLOgolne.WalutaDomyslna],
                                                     0,
                                                     0,
                                                     f.ZwrocSposobPlatnosci("'Z'"),
                                                     f.ZwrocTerminPlatnosci("'Z'"),
                                                     _contractor.Faktura_elektroniczna[0],
                                                     f.ZwrocUwagi("'Z'"),
                                                     f.ZwrocDrukowanieUwag("'Z'"),
                                                     f.ZwrocNrFakDostawcy(),
                                                     f.ZwrocDateTransakcji(),
                                                     CLUzytkownik.Uzytkownik.Uzyt_id,
                                                     0,
                                                     (int)CLOgolne.SposobPodsumowania,
                                                     CLOgolne.AktualnieWybranaFilia,
                                                     f.ZwrocNumerPrzewozowy());

            if (result == 0)
            {
                return 0;
            }

            return result;


        }
 
        private void AttachPositionsToZd(int zdDocumentId, List<PositionReturnPHDtoWithArticlePropertiesDto> positions)
        {
            //Dopisanie do istniejącego dokumentu
            new ZWSprzedaz().PodepnijPozycjeDoSp(positions.Select(p => p.PositionId).ToArray(), positions.Select(p => p.WzdId).ToArray(), zdDocumentId, "Z", (int)CLOgolne.SposobPodsumowania, wszystkiePozycje: false, Uzyt_id: CLUzytkownik.Uzytkownik.Uzyt_id);
        }

        /// <summary>
        /// Sets up the service, asks for a package count, and collects the DTOs of all checked rows
        /// in clv. It then creates at most one protocol for regeneration positions and one for
        /// return positions, reloads both lists and reports how many protocols were stored. If
        /// activation fails, nothing is asked or sent.
        /// </summary>
        private void CreateProtocol(ContainerListView clv)
        {
            if (!ActivateOnlineInbound())
            {
                return;
            } 

            //Pobranie ilości paczek z ekranu
            var fmPodajIloscPaczek = new FmPodajIloscPaczek();
            // The dialog result is not checked; only QuantityOfPackages matters. A value of zero
            // or less sends nothing and skips the reload, even when rows are checked.
            fmPodajIloscPaczek.ShowDialog();
            int iloscPaczek = fmPodajIloscPaczek.QuantityOfPackages;

            //Pobranie zaznaczonych pozycji do zwrotu
            List<PositionReturnPHDtoWithArticlePropertiesDto> returnPositions = new List<PositionReturnPHDtoWithArticlePropertiesDto>();
            foreach (ContainerListViewItem clvItem in clv.CheckedItems)
            {
                // Each Tag was set by CreateSubItemOfPosition, so it is the DTO of that row.
                returnPositions.Add(clvItem.Tag as PositionReturnPHDtoWithArticlePropertiesDto);
            }

            //Jeżeli podano ilość paczek to zleć utworzenie protokołu
            if (iloscPaczek > 0)
            {
                //Tworzenie protokołu dla pozycji regeneracyjnych
                var returnRegenerationPositions = returnPositions.Where(p => p.IsRegeneration == true && p.ProtocolId == null).ToList();
                // Each list comes from a single tab, so normally one of the two calls receives an
                // empty list and returns 0 without contacting the service. Both filters also drop
                // any position that already has a ProtocolId.
                int utworzoneDokumentyRegeneracyjne = CreateProtocolDetailed(returnRegenerationPositions, iloscPaczek);

                //Tworzenie protokołu dla pozycji do zwrotu
                List<PositionReturnPHDtoWithArticlePropertiesDto> returnPositionsWithoutRegeneration = returnPositions.Where(p => p.IsRegeneration == false && p.ProtocolId == null).ToList();
                int utworzoneDokumentyDoZwrotu = CreateProtocolDetailed(returnPositionsWithoutRegeneration, iloscPaczek);

                int utworzoneDokumenty = utworzoneDokumentyDoZwrotu + utworzoneDokumentyRegeneracyjne;

                //Przeładowanie pozycji i protokołów
                LoadPositionsData();
                // Both reloads run even when nothing was accepted, so the lists always reflect the
                // repository after an attempt.
                LoadProtocolsData();
                if (utworzoneDokumenty > 0)
                {
                    // Each CreateProtocolDetailed call adds at most one, so the total is 0, 1 or
                    // 2, and the message is shown only when it is above 0.
                    MessageBox.Show(utworzoneDokumenty == 1 ? $"Utworzono {utworzoneDokumenty} dokument protokołu zwrotu." : $"Utworzono {utworzoneDokumenty} dokumentów protokołu zwrotu");
                }
            }
        }

        /// <summary>
        /// Returns 0 for an empty list without any request. Otherwise it sends one CreateProtocol
        /// request with every position's MP id and the package count. It shows the per-status
        /// summary, and if at least one position was accepted it stores the protocol, saves its PDF
        /// and returns 1. Example: three positions sent with two packages and two of them accepted
        /// gives one protocol with both accepted positions linked, and a return value of 1.
        /// </summary>
        private int CreateProtocolDetailed(List<PositionReturnPHDtoWithArticlePropertiesDto> returnPositions, int amountOfPackages)
        {
            //Tworzenie protokołu z jednej listy zaznaczonych obiektów jak i też rozpoznanie jak są one typem pozycji
            int utworzoneDokumenty = 0;
            if (returnPositions.Count > 0)
            {
                var komunikaty = new CLKomunikaty();

                //Zlecenie utworzenia protokołu
                var response = _ieService.CreateProtocol(new CreateProtocolRequest {
                                                        ReturnItemsToBeAddedToProtocol = returnPositions.Select(p => p.PositionReturnIdMP).ToArray<int>(),
                                                        AmountOfPackages = amountOfPackages
                });

                //Rozpoznanie odpowiedzi z portalu odnośnie protokołów i pozycji do zwrotu
                Dictionary<int, int> statusesWithAmountOfOccurrences = DividePositionsByStatuses(response.CreateProtocolFromItemsResponse);

                //Utworzenie obiektu protokołu i przygotowanie pozycji do akceptacji
                var protocolReturnPH = new ProtocolReturnPHDto()
                {
                    ProtocolId = response.ProtocolId,
                    CreationDate = response.ProtocolCreationDate,
                    DocumentPdf = response.ProtocolPdf,
                    Barcode = response.ProtocolBarcode,
                    ContractorId = _contractor.Kontr_id
                };

                // The summary is shown before acceptance is checked, so the user sees the counts
                // even when nothing is accepted and nothing is stored.
                ShowPositionsStatusMessages(statusesWithAmountOfOccurrences);

                //Badanie które pozycje zostały zaakceptowane
                var protocolAccepted = response.CreateProtocolFromItemsResponse.Where(p => p.WasPositionAccepted()).Select(p => p.ReturnItemId).ToArray();
                // The protocol is inserted first, because the next step links positions to its
                // ProtocolId. Only the accepted positions are linked and passed for deletion; the
                // rejected ones stay to be sent again.
                if (protocolAccepted.Length > 0)
                {
                    _returnsAndComplaintsRepository.InsertReturnProtocol(protocolReturnPH);
                    _returnsAndComplaintsRepository.UpdatePositionReturnsPHProtocol(returnPositions.Where(p => protocolAccepted.Contains(p.PositionReturnIdMP)).Select(p => p.PositionId).ToArray(), protocolReturnPH.ProtocolId);
                    // This receives the ReturnItemId values from the response, which are MP-side
                    // ids, while the line above links by the local PositionId.
                    _returnsAndComplaintsRepository.DeletePositionReturnsPH(protocolAccepted);
                    //Zwiększenie liczby utworzonych dokumentów
                    utworzoneDokumenty++;
                    //Zapisanie pdfa na dysk
                    SavePdfToFile(response.ProtocolPdf.ToString());
                }

            }
            return utworzoneDokumenty;
        }

        /// <summary>
        /// Asks the user for a target path with a PDF filter; a null path means nothing is written.
        /// The content is decoded from base64, so a string that is not valid base64 makes
        /// Convert.FromBase64String throw before any file is written.
        /// </summary>
        private void SavePdfToFile(string base64Pdf)
        {
            string fullPath = new CLKomunikaty().GetFullPathToSaveFile("Pliki PDF (*.pdf)|*.pdf");
            if (fullPath != null)
            {
                byte[] bytes = Convert.FromBase64String(base64Pdf);
                System.IO.File.WriteAllBytes(fullPath, bytes);

            }
        }

        /// <summary>
        /// Builds one line per status in the form "&lt;message&gt; dla &lt;count&gt; artykułów" and
        /// shows them all in a single box. First always finds a match, because the keys come only
        /// from StatusesWithMeanings in DividePositionsByStatuses. An empty dictionary still shows
        /// an empty box.
        /// </summary>
        private void ShowPositionsStatusMessages(Dictionary<int, int> statusesWithAmountOfOccurrences)
        {

            List<string> messages = new List<string>();
            foreach (var dividedPositionWithStatus in statusesWithAmountOfOccurrences)
            {
                string statusMessage = CreateProtocolDetailedResponse.StatusesWithMeanings.First(p => p.StatusCode == dividedPositionWithStatus.Key).MessageForEndUser;
                int amount = dividedPositionWithStatus.Value;
                messages.Add($"{statusMessage} dla {amount} artykułów");

            }
            MessageBox.Show(string.Join(Environment.NewLine, messages));
        }

        /// <summary>
        /// Counts response items per known status code and keeps only codes that occur at least
        /// once. Example: item statuses [1, 1, 3], with codes 1, 2 and 3 in StatusesWithMeanings,
        /// give {1: 2, 3: 1}.
        /// </summary>
        private Dictionary<int, int> DividePositionsByStatuses(List<CreateProtocolDetailedResponse> detailedResponses)
        {
            Dictionary<int, int> statusesWithAmountOfOccurrences = new Dictionary<int, int>();
            foreach (var statusMessage in CreateProtocolDetailedResponse.StatusesWithMeanings)
            {
                int currentStatus = statusMessage.StatusCode;
                // AddItemStatus is converted with Convert.ToInt32 before the comparison. Items
                // whose code is not in StatusesWithMeanings are not counted anywhere.
                int occurrencesOfStatus = detailedResponses.Count(p => Convert.ToInt32(p.AddItemStatus) == currentStatus);
                if (occurrencesOfStatus > 0)
                {
                    statusesWithAmountOfOccurrences.Add(Convert.ToInt32(currentStatus), occurrencesOfStatus);
                }
            }

            return statusesWithAmountOfOccurrences;
        }

        private void printProtocolPDFBt_Click(object sender, EventArgs e)
        {
        }

        private void createZDFromFKZBt_Click(object sender, EventArgs e)
        {
        }

        private void inProgressRb_CheckedChanged(object sender, EventArgs e)
        {
            // Switching radios raises CheckedChanged on both buttons. Each handler acts only when
            // its own button became checked, so one switch causes exactly one reload.
            if (inProgressRb.Checked)
            {
                _protocolsSettledFilter = false;
                LoadProtocolsData();
            }
        }

        private void settledRb_CheckedChanged(object sender, EventArgs e)
        {
            if (settledRb.Checked)
            {
                _protocolsSettledFilter = true;
                LoadProtocolsData();
            }
        }

        private void createProtocolFromRegenerationPositionsBt_Click(object sender, EventArgs e)
        {
            // Each button passes its own list, and CreateProtocol still splits the checked rows by
            // IsRegeneration.
            CreateProtocol(clvRegenerationPositions);
        }

        private void createProtocolFromReturnPositionsBt_Click(object sender, EventArgs e)
        {
            CreateProtocol(clvReturnPositions);
        }

        private void btUpdateReturnPHPositions_Click(object sender, EventArgs e)
        {
            // Refreshes the return positions (IsRegeneration false) from the portal.
            UpdatePositionsStatuses(false);
        }

        private void btUpdateReturnPHRegenerationPositions_Click(object sender, EventArgs e)
        {
            // Refreshes the regeneration positions (IsRegeneration true) from the portal.
            UpdatePositionsStatuses(true);
        }

        private void btCheckAll_Click(object sender, EventArgs e)
        {
            // Acts only on clvReturnPositions; the checkboxes in the regeneration list are left
            // unchanged.
            clvReturnPositions.Items.OfType<ContainerListViewItem>().ToList().ForEach(x => x.CheckBoxState = CheckState.Checked);
        }

        private void btUncheckAll_Click(object sender, EventArgs e)
        {
            // Like the check-all handler, this clears only the checkboxes in clvReturnPositions.
            clvReturnPositions.Items.OfType<ContainerListViewItem>().ToList().ForEach(x => x.CheckBoxState = CheckState.Unchecked);
        }
    }
}
